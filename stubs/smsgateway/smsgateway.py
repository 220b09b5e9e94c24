#!/usr/bin/env python3
"""Stand-in for the SMS gateway that config.smsserver names (these machines have none).

It answers the two interfaces norvevik's Biz/Sms.cs and Biz/Sms2.cs call:
  POST /sms.aspx       form fields action=send|overage, userid, account, password, content, mobile
                       -> XML <returnsms>; a send lowers the balance by one
  POST /api/send_sms   JSON {"text": "... #param#", "param": [{"number", "text_param"}]}, HTTP basic
                       credentials admin/admin; one message per param entry
Every message sent is appended to the log file as one JSON line {"mobile", "content"}.
It speaks HTTPS with cert.pem and key.pem beside it, which run.sh makes and has Mono trust.

  python3 smsgateway.py --port 8766 --userid admin --account admin --password admin --balance 100 --log sent.jsonl
"""
import argparse, base64, json, os, ssl, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

args = None
lock = threading.Lock()


def record(mobile, content):
    with open(args.log, 'a', encoding='utf-8') as log:
        log.write(json.dumps({'mobile': mobile, 'content': content}, ensure_ascii=False) + '\n')


def returnsms(**fields):
    body = ''.join('<%s>%s</%s>' % (k, v, k) for k, v in fields.items())
    return '<?xml version="1.0" encoding="utf-8" ?><returnsms>%s</returnsms>' % body


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, text, ctype, headers=()):
        data = text.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(data)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        if self.path.startswith('/sms.aspx'):
            self.form(parse_qs(body, keep_blank_values=True))
        elif self.path.startswith('/api/send_sms'):
            self.api(body)
        else:
            self.answer(404, 'not found', 'text/plain')

    def form(self, fields):
        get = lambda name: fields.get(name, [''])[0]
        if (get('userid'), get('account'), get('password')) != (args.userid, args.account, args.password):
            return self.answer(200, returnsms(returnstatus='Failed', message='wrong account'), 'text/xml')
        with lock:
            if get('action') == 'send':
                if args.balance <= 0:
                    return self.answer(200, returnsms(returnstatus='Failed', message='no balance'), 'text/xml')
                record(get('mobile'), get('content'))
                args.balance -= 1
                return self.answer(200, returnsms(returnstatus='Success', message='ok', remainpoint=args.balance, successCounts=1), 'text/xml')
            if get('action') == 'overage':
                return self.answer(200, returnsms(returnstatus='Success', message='', payinfo=args.payinfo, overage=args.balance), 'text/xml')
        self.answer(200, returnsms(returnstatus='Failed', message='unknown action'), 'text/xml')

    def api(self, body):
        expected = 'Basic ' + base64.b64encode(b'admin:admin').decode()
        if self.headers.get('Authorization') != expected:
            return self.answer(401, 'unauthorized', 'text/plain', [('WWW-Authenticate', 'Basic realm="sms"')])
        request = json.loads(body)
        with lock:
            for param in request.get('param', []):
                text = request.get('text', '')
                for value in param.get('text_param', []):
                    text = text.replace('#param#', value, 1)
                record(param.get('number', ''), text)
        self.answer(200, json.dumps({'error_code': 200, 'sent': len(request.get('param', []))}), 'application/json')

    def log_message(self, *a):
        pass


def main():
    global args
    parser = argparse.ArgumentParser(description='SMS gateway stand-in')
    parser.add_argument('--port', type=int, required=True)
    parser.add_argument('--userid', required=True)
    parser.add_argument('--account', required=True)
    parser.add_argument('--password', required=True)
    parser.add_argument('--balance', type=int, default=100)
    parser.add_argument('--payinfo', default='prepaid')
    parser.add_argument('--log', required=True)
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    here = os.path.dirname(os.path.abspath(__file__))
    tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    tls.load_cert_chain(os.path.join(here, 'cert.pem'), os.path.join(here, 'key.pem'))
    server.socket = tls.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
