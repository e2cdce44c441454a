# Stand-in for the geo-IP web service: an HTTP proxy on PORT that answers .../json/ from a table of "address country" lines.
import json, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

table = dict(line.split() for line in open(sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), 'geoip.txt')) if line.strip())


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.endswith('/json/'):
            return self.send_error(404)
        body = json.dumps({'country_code': table.get(self.client_address[0], '')}).encode()
        self.send_response(200)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
