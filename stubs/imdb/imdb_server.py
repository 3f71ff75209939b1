#!/usr/bin/env python3
"""Stand-in for the IMDb site, which these machines cannot reach.

It listens on 127.0.0.1 and works as the HTTP proxy that the program is pointed at with
http_proxy, so the program's own http://us.imdb.com/... addresses stay as they are. It answers
/title/tt<number>/ from the made-up pages in titles/, the cover images in covers/, and
/find?q=<text> with the stored titles whose title holds the text in any case; 404 otherwise.
Usage: imdb_server.py [port] (8642 by default).
"""
import html
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))


def title_of(page):
    return html.unescape(re.search(r'<h1 id="title">(.*?)</h1>', page, re.S).group(1).strip())


def find_page(query):
    items = []
    for name in sorted(os.listdir(os.path.join(HERE, "titles"))):
        with open(os.path.join(HERE, "titles", name), encoding="utf-8") as f:
            title = title_of(f.read())
        if query.lower() in title.lower():
            items.append('<li><a href="/title/%s/">%s</a></li>' % (name[:-5], html.escape(title)))
    return ('<html><head><title>Find - IMDb</title></head><body>\n<h1>Titles</h1>\n<ul>\n%s\n</ul>\n</body></html>\n'
            % "\n".join(items)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        title = re.fullmatch(r"/title/(tt\d+)/", url.path)
        cover = re.fullmatch(r"/covers/(tt\d+\.gif)", url.path)
        if url.path == "/find":
            self.answer(200, "text/html; charset=utf-8", find_page(parse_qs(url.query).get("q", [""])[0]))
        elif title and os.path.exists(os.path.join(HERE, "titles", title.group(1) + ".html")):
            with open(os.path.join(HERE, "titles", title.group(1) + ".html"), "rb") as f:
                self.answer(200, "text/html; charset=utf-8", f.read())
        elif cover and os.path.exists(os.path.join(HERE, "covers", cover.group(1))):
            with open(os.path.join(HERE, "covers", cover.group(1)), "rb") as f:
                self.answer(200, "image/gif", f.read())
        else:
            self.answer(404, "text/html", b"<html><body>404 Not Found</body></html>\n")

    def answer(self, status, content_type, body):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8642
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
