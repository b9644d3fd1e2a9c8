/*
 * Stand-in for the Windows host's user32.dll under Mono on Linux (not part of Jasta itself).
 * Mono has no user32: a <dllmap> in Jasta.exe.config points the program's DllImports here.
 * PostMessage and SendMessage hand the message to the internal Mono message queue
 * (System.Windows.Forms.XplatUI), so a posted WM_USER message reaches the window's WndProc.
 * X11 windows have no system menu: GetSystemMenu and AppendMenu report failure (0).
 */
#include <stdint.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

static MonoMethod *post_message, *send_message;

static MonoMethod *find_method(MonoClass *klass, const char *name)
{
	void *iter = NULL;
	MonoMethod *m;
	while ((m = mono_class_get_methods(klass, &iter)) != NULL)
		if (strcmp(mono_method_get_name(m), name) == 0 &&
			mono_signature_get_param_count(mono_method_signature(m)) == 4)
			return m;
	return NULL;
}

static int init(void)
{
	if (post_message != NULL && send_message != NULL)
		return 1;
	MonoAssemblyName *name = mono_assembly_name_new("System.Windows.Forms");
	MonoAssembly *assembly = mono_assembly_loaded(name);
	mono_assembly_name_free(name);
	if (assembly == NULL)
		return 0;
	MonoClass *xplat = mono_class_from_name(mono_assembly_get_image(assembly), "System.Windows.Forms", "XplatUI");
	if (xplat == NULL)
		return 0;
	post_message = find_method(xplat, "PostMessage");
	send_message = find_method(xplat, "SendMessage");
	return post_message != NULL && send_message != NULL;
}

static MonoObject *invoke(MonoMethod *method, intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
	void *args[4] = { &hwnd, &msg, &wparam, &lparam };
	return mono_runtime_invoke(method, NULL, args, NULL);
}

intptr_t PostMessage(intptr_t hwnd, int msg, int wparam, int lparam)
{
	if (!init())
		return 0;
	MonoObject *ret = invoke(post_message, hwnd, msg, wparam, lparam);
	return ret != NULL && *(MonoBoolean *)mono_object_unbox(ret);
}

intptr_t SendMessage(intptr_t hwnd, int msg, int wparam, int lparam)
{
	if (!init())
		return 0;
	MonoObject *ret = invoke(send_message, hwnd, msg, wparam, lparam);
	return ret != NULL ? *(intptr_t *)mono_object_unbox(ret) : 0;
}

intptr_t GetSystemMenu(intptr_t hwnd, int revert)
{
	return 0;
}

int AppendMenu(intptr_t menu, int flags, int id, const char *item)
{
	return 0;
}
