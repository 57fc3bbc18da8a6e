#!/usr/bin/env python3
"""Stand-in for the vendor's download server (chip packs, licence names, firmware, software).

A small HTTP server reached as a proxy: the program runs with http_proxy=http://127.0.0.1:PORT, so
each request arrives as `GET http://<host>/<path>` and is answered with the file
stubs/server/<host>/<path> (empty path segments, as in "IcPack//x.apkg", are dropped), 404 otherwise.
Binds to 127.0.0.1 only. Usage: python3 download_server.py [--port 8080] [--root DIR]
With --port 0 a free port is taken; the first line printed names the port.
"""
import argparse
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "server")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        parts = [p for p in unquote(url.path).split("/") if p]
        if not host or any(p in (".", "..") or "\\" in p for p in [host] + parts):
            return self.send_error(404)
        path = os.path.join(ROOT, host, *parts)
        if not os.path.isfile(path):
            return self.send_error(404)
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write("download_server: " + fmt % args + "\n")


def main():
    global ROOT
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=8080)
    ap.add_argument("--root", default=ROOT)
    a = ap.parse_args()
    ROOT = a.root
    srv = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    print("download_server: serving %s on 127.0.0.1:%d" % (ROOT, srv.server_address[1]), flush=True)
    srv.serve_forever()


if __name__ == "__main__":
    main()
