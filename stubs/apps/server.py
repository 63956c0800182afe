#!/usr/bin/env python3
"""Replacement for the more-apps server that XmlTest downloads from (http://apps.example/...).

It is not that server: it answers on 127.0.0.1 from the files beside it (apps.xml and blank
placeholder icons), and is reached as an HTTP proxy, so the game's fixed URLs stay as written:
set http_proxy=http://127.0.0.1:PORT for the game.

  python3 stubs/apps/server.py [--port 8765]                 serve until stopped
  python3 stubs/apps/server.py [--port 8765] -- CMD ARGS...  serve while CMD runs with http_proxy set
"""
import http.server, os, subprocess, sys, threading, urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = urllib.parse.urlsplit(self.path).path.lstrip("/")
        file = os.path.join(HERE, os.path.basename(path))
        if not path or not os.path.isfile(file) or file.endswith(".py"):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml" if file.endswith(".xml") else "image/png")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


def main(argv):
    port = 8765
    if argv[:1] == ["--port"]:
        port, argv = int(argv[1]), argv[2:]
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
    if argv[:1] != ["--"]:
        print(f"more-apps replacement on 127.0.0.1:{port}; set http_proxy=http://127.0.0.1:{port}")
        server.serve_forever()
        return 0
    threading.Thread(target=server.serve_forever, daemon=True).start()
    env = dict(os.environ, http_proxy=f"http://127.0.0.1:{port}")
    try:
        return subprocess.call(argv[1:], env=env)
    finally:
        server.shutdown()


if __name__ == "__main__":
    sys.exit(main(sys.argv[1:]))
