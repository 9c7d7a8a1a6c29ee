#!/usr/bin/env python3
"""Stand-in for the web sites the program asks (the update site can't be had here): a small HTTP
server for requests in proxy form (GET http://host/path), as the program sends them with
http_proxy pointing here. It answers each from the file ROOT/host/path ("/" is index.html) and a
path with no file with 404.

    python3 server.py PORT [ROOT]     ROOT defaults to this folder
"""
import http.server
import os
import sys
from urllib.parse import unquote, urlsplit

ROOT = os.path.abspath(sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(__file__))


class Site(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        path = unquote(url.path).lstrip("/") or "index.html"
        file = os.path.realpath(os.path.join(ROOT, host, path))
        if not file.startswith(ROOT + os.sep) or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Site).serve_forever()
