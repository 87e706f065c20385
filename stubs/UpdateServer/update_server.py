#!/usr/bin/env python3
# Stand-in for the PelraVex update server (http://app.example/api/Updates), serving a folder of update files.
"""Usage: update_server.py FOLDER [PORT]

FOLDER holds the update files, each described by a JSON file beside it in the
program's UpdateInfo form: {"Version": "1.03", "Filename": "...", "Description": "..."}.
  ?act=check     answers the UpdateInfo of the newest version as JSON
  ?act=download  sends that version's file
The program's fixed http://app.example/... addresses reach the server when it is
the HTTP proxy (http_proxy=http://127.0.0.1:PORT), so both plain paths and the
absolute URIs a proxy receives are accepted. PORT 0 picks a free port; the port
in use is printed as "PORT <n>" on the first line of output.
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

FOLDER = "."


def version_key(v):
    return tuple(int(p) if p.isdigit() else 0 for p in str(v).split("."))


def newest():
    infos = []
    for name in os.listdir(FOLDER):
        if name.lower().endswith(".json"):
            with open(os.path.join(FOLDER, name), encoding="utf-8") as f:
                info = json.load(f)
            if os.path.isfile(os.path.join(FOLDER, os.path.basename(info.get("Filename", "")))):
                infos.append(info)
    return max(infos, key=lambda i: version_key(i.get("Version", "")), default=None)


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype, extra=None):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        for k, v in (extra or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        act = parse_qs(urlsplit(self.path).query).get("act", [""])[0]
        info = newest()
        if info is None or act not in ("check", "download"):
            self.send(404, b"Not found", "text/plain")
        elif act == "check":
            self.send(200, json.dumps(info).encode("utf-8"), "application/json; charset=utf-8")
        else:
            name = os.path.basename(info["Filename"])
            with open(os.path.join(FOLDER, name), "rb") as f:
                data = f.read()
            self.send(200, data, "application/octet-stream",
                      {"Content-Disposition": 'attachment; filename="%s"' % name})


def main():
    global FOLDER
    if len(sys.argv) < 2:
        sys.exit(__doc__)
    FOLDER = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("PORT %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
