#region Using directives


#endregion

namespace Jasta
{
    /// <summary>
    /// Persenter for the MRUList class
    /// </summary>
    public interface IMRUClient
    {
		/// <summary>
		/// Opens a file using this interface
		/// </summary>
		/// <param name="fileName"></param>
        void OpenMRUFile(string fileName);
    }
}
