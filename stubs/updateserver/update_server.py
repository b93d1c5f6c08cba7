#!/usr/bin/env python3
"""Stand-in for the maker's update and download servers: a small file server on 127.0.0.1.

The program reaches it as its HTTP proxy (the defaultProxy of BrowserOne.exe.config), so a request
for http://HOST/PATH is answered with the file ROOT/HOST/PATH; a plain request for /PATH with
ROOT/PATH. The URLs in the program stay as they are.

usage: python3 update_server.py [ROOT] [PORT]   (defaults: the www folder beside this file, 8790)
"""
import functools
import os
import sys
import urllib.parse
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer


class Handler(SimpleHTTPRequestHandler):
    def translate_path(self, path):
        url = urllib.parse.urlsplit(path)
        if url.netloc:
            path = '/' + url.netloc + url.path
        return super().translate_path(path)

    def log_message(self, format, *args):
        sys.stderr.write('update_server: ' + (format % args) + '\n')


def main():
    root = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(os.path.abspath(__file__)), 'www')
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8790
    server = ThreadingHTTPServer(('127.0.0.1', port), functools.partial(Handler, directory=root))
    print('serving %s on 127.0.0.1:%d' % (root, server.server_address[1]), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
