#!/usr/bin/env python3
"""Stand-in for the vendor's update server (see README.md).

Zips the folder package/ into www/update.zip, then serves www/ (the version document
version.xml and the package) over HTTP on 127.0.0.1. Usage: server.py [port], default 8731."""
import functools, http.server, os, shutil, sys

here = os.path.dirname(os.path.abspath(__file__))
www = os.path.join(here, "www")
port = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
shutil.make_archive(os.path.join(www, "update"), "zip", os.path.join(here, "package"))
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=www)
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
