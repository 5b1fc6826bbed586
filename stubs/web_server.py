#!/usr/bin/env python3
"""Stand-in for two web services that can't be had here, on HTTP 127.0.0.1:PORT (80 by default).

Usage: web_server.py UPDATES_FOLDER [PORT]

- The update server (updates.example): /RCon/Version and /RCon/Download/NAME are served from
  the files Version and NAME in UPDATES_FOLDER.
- The geolocation service ip-api.com: /line/IP?fields=countryCode answers the country code of
  IP, as plain text with a newline, from the small table of IP ranges below.
"""
import ipaddress, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

folder = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 80
RANGES = [("127.0.0.1/32", "DE"), ("127.0.0.2/31", "GB"), ("127.0.0.4/30", "US"), ("10.0.0.0/8", "NL")]


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind="text/plain"):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path = unquote(urlsplit(self.path).path)
        if path.startswith("/line/"):
            try:
                address = ipaddress.ip_address(path[len("/line/"):])
            except ValueError:
                return self.answer(400, b"invalid query\n")
            code = next((c for r, c in RANGES if address in ipaddress.ip_network(r)), "")
            return self.answer(200, (code + "\n").encode())
        if path == "/RCon/Version" or path.startswith("/RCon/Download/"):
            name = "Version" if path == "/RCon/Version" else os.path.basename(path)
            file = os.path.join(folder, name)
            if os.path.isfile(file):
                with open(file, "rb") as f:
                    return self.answer(200, f.read(), "application/octet-stream")
        self.answer(404, b"not found\n")


ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
