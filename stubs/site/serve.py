# Stand-in for the tutorials site: serves the pages of this folder on 127.0.0.1 as
# text/html; charset=utf-8. Usage: python3 serve.py PORT
import functools
import http.server
import os
import sys


class Handler(http.server.SimpleHTTPRequestHandler):
    def guess_type(self, path):
        return "text/html; charset=utf-8"


folder = os.path.dirname(os.path.abspath(__file__))
server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=folder))
server.serve_forever()
