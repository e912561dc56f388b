#!/usr/bin/env python3
"""Stand-in update server; it is not part of AutoFrequency.

Answers every GET on 127.0.0.1 with the version given on its command line, as plain text, and logs
each request line on standard error. AutoFrequency.AutoUpdate.exe keeps its own update address: point
Mono's http_proxy at this server and the request reaches it.

    python3 stubs/updateserver/update_server.py VERSION [PORT]      (PORT defaults to 8080)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

version = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = version.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
