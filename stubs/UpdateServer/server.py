# Stand-in for the update server of 007_ftp: a static file server on this machine. The updater
# asks for http://<update host>/upfile/...; started with http_proxy pointing here, each request
# comes with the whole address, and the file is served from the folder given, by its path alone.
# Usage: python3 server.py PORT FOLDER
import http.server, sys, urllib.parse

class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)

folder = sys.argv[2]
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])),
    lambda *a: Handler(*a, directory=folder)).serve_forever()
