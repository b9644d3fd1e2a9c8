#!/usr/bin/env python3
# Stand-in (not part of Jasta itself) for a GPS receiver on a serial port: sends the waypoints
# ($GPWPL) and track points ($GPRMC + $GPGGA) of a GPX file as NMEA 0183 sentences with checksums
# on stdout, a fix at a time, then stays silent until socat ends (which drops the port).
# Usage: socat PTY,link=COM1,raw,echo=0 EXEC:"python3 receiver.py example.gpx"
import sys, time, datetime, xml.etree.ElementTree as ET
from functools import reduce

def send(s):
	sys.stdout.write("$%s*%02X\r\n" % (s, reduce(lambda c, ch: c ^ ord(ch), s, 0)))

def pos(pt):
	def f(v, width, hemi):
		a = abs(v)
		return "%0*d%07.4f,%s" % (width, int(a), (a - int(a)) * 60, hemi[v < 0])
	return f(float(pt.get("lat")), 2, "NS") + "," + f(float(pt.get("lon")), 3, "EW")

for pt in ET.parse(sys.argv[1]).iter():
	tag = pt.tag.split("}")[-1]
	if tag == "wpt":
		send("GPWPL,%s,%s" % (pos(pt), pt.findtext("{*}name", "")))
	elif tag == "trkpt":
		t = datetime.datetime.strptime(pt.findtext("{*}time")[:19], "%Y-%m-%dT%H:%M:%S")
		send("GPRMC,%s,A,%s,0.0,0.0,%s,," % (t.strftime("%H%M%S.00"), pos(pt), t.strftime("%d%m%y")))
		send("GPGGA,%s,%s,1,08,1.0,%.1f,M,0.0,M,," % (t.strftime("%H%M%S.00"), pos(pt), float(pt.findtext("{*}ele", "0"))))
		time.sleep(0.1)
	sys.stdout.flush()
sys.stdin.read()
