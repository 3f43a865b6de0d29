#!/usr/bin/env python3
"""Stand-in for the vendor's update server (see README.md).

Zips the folder package/ into www/update.zip, then serves www/ (the version document
version.xml and the package) over HTTPS on 127.0.0.1, with a self-signed certificate for
127.0.0.1 that it makes once as cert.pem and key.pem. Usage: server.py [port], default 8731."""
import functools, http.server, os, shutil, ssl, subprocess, sys

here = os.path.dirname(os.path.abspath(__file__))
www = os.path.join(here, "www")
cert, key = os.path.join(here, "cert.pem"), os.path.join(here, "key.pem")
port = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
if not os.path.exists(cert):
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=127.0.0.1",
                    "-addext", "subjectAltName=IP:127.0.0.1", "-keyout", key, "-out", cert], check=True)
shutil.make_archive(os.path.join(www, "update"), "zip", os.path.join(here, "package"))
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=www)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
server = http.server.ThreadingHTTPServer(("127.0.0.1", port), handler)
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()
