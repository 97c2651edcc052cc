#!/usr/bin/env python3
# Stand-in for the licence server (PrgEnv.strPostUrl): a small HTTP server on 127.0.0.1 that
# answers every request of the program with the refusal "NG". The program's requests reach it as
# an HTTP proxy (http_proxy, set by stubs/start), so no run reaches the real host. ThrFltLic turns
# "NG" into its "cannot connection" state, the version check finds no number, frmPass a refusal.
# Usage: licence-server.py PORTFILE  (binds a free port, writes it to PORTFILE, logs requests
# to SMARTNET_STUB_LOG).
import os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

LOG = os.environ.get("SMARTNET_STUB_LOG", "/tmp/smartnet-stubs.log")

class Refuse(BaseHTTPRequestHandler):
    def answer(self):
        n = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(n).decode("ascii", "replace") if n else ""
        with open(LOG, "a") as f:
            f.write("licence server: %s %s %s -> NG\n" % (self.command, self.path, body))
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"NG")
    do_GET = do_POST = answer
    def log_message(self, *args):
        pass

srv = HTTPServer(("127.0.0.1", 0), Refuse)
with open(sys.argv[1], "w") as f:
    f.write(str(srv.server_address[1]))
srv.serve_forever()
