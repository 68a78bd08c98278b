#!/usr/bin/env python3
"""Stand-in for the maker's licence server, which can't be had here.

It listens on loopback and refuses every registration key: each POST is answered "REFUSED",
so no key registers. The program finds it through the LicenceServer entry of its App.config.
Usage: python3 licence_server.py [port]   (default 47802)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = b"REFUSED"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 47802
    HTTPServer(("127.0.0.1", port), Refuse).serve_forever()
