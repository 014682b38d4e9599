# Stand-in for the screencast server (balancer, API, frame socket, crash
# reports) used when running and testing the program here; not the real
# service.  Python 3 standard library only.
#
#   python3 stubs/server.py [--version X.Y.Z.W] [--data DIR] [--bind ADDR] [--no-frame-socket]
#
# --no-frame-socket leaves the frame port closed, so the program falls back to REST uploads.
# Ports: 80 (API, recording pages, crash reports), 4440 (balancer, same
# handler), 57487 (raw TCP frame socket).  Data lives under DIR:
#   <id>/meta.json, <id>/frames/<index>.jpg, cancels.log, errors/<n>.json
import argparse, html, json, os, re, shutil, socketserver, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, parse_qsl, urlsplit

ID_RE = re.compile(r'^[A-Za-z0-9_-]{1,64}$')
LOCK = threading.Lock()
OPTS = None

def log(line):
    print(time.strftime('%H:%M:%S'), line, flush=True)

def rec_dir(rid, *more):
    return os.path.join(OPTS.data, rid, *more)

def load_meta(rid):
    # the recording's metadata, or None if it does not exist (call under LOCK)
    if not ID_RE.match(rid or ''):
        return None
    try:
        with open(rec_dir(rid, 'meta.json')) as f:
            return json.load(f)
    except (OSError, ValueError):
        return None

def save_meta(rid, meta):
    path = rec_dir(rid, 'meta.json')
    with open(path + '.tmp', 'w') as f:
        json.dump(meta, f, indent=1)
    os.replace(path + '.tmp', path)

def ensure_meta(rid):
    meta = load_meta(rid)
    if meta is None:
        os.makedirs(rec_dir(rid, 'frames'), exist_ok=True)
        meta = {'id': rid, 'app_id': '', 'created_at': time.strftime('%Y-%m-%d %H:%M:%S'),
                'finished': False, 'total_frames': '', 'fields': {}}
        save_meta(rid, meta)
    return meta

def frame_indexes(rid):
    names = os.listdir(rec_dir(rid, 'frames'))
    return sorted(int(n[:-4]) for n in names if re.match(r'^-?\d+\.jpg$', n))

def store_frame(rid, index, data):
    if not ID_RE.match(rid or ''):
        raise ValueError('bad recording id %r' % rid)
    index = int(index)
    with LOCK:
        ensure_meta(rid)
        with open(rec_dir(rid, 'frames', '%d.jpg' % index), 'wb') as f:
            f.write(data)
    return index

def recording_json(rid, meta, host):
    # ordered, all values strings: the client reads the 2nd (id) and 9th (created_at) by position
    have = len(frame_indexes(rid))
    total = str(meta.get('total_frames', ''))
    if not meta.get('finished'):
        status = 'uploading'
    elif not total.isdigit() or int(total) <= 0:
        status = 'error'
    else:
        status = 'ready' if have >= int(total) else 'processing'
    f = meta.get('fields', {})
    out = {'status': status, 'id': rid, 'app_id': meta.get('app_id', ''), 'total_frames': total,
           'fps': f.get('fps', ''), 'width': f.get('width', ''), 'height': f.get('height', ''),
           'url': 'http://%s/%s' % (host, rid), 'created_at': meta.get('created_at', '')}
    out.update((k, v) for k, v in f.items() if k not in out)
    out['frames_received'] = have
    return {k: str(v) for k, v in out.items()}

def parse_multipart(ctype, body):
    m = re.search(r'boundary="?([^";]+)"?', ctype or '')
    if not m:
        raise ValueError('no multipart boundary')
    fields = {}
    for part in body.split(b'--' + m.group(1).encode()):
        part = part[2:] if part.startswith(b'\r\n') else part
        if part.startswith(b'--') or b'\r\n\r\n' not in part:
            continue  # preamble or the closing --boundary--
        head, content = part.split(b'\r\n\r\n', 1)
        name = re.search(rb'name="([^"]*)"', head)
        if name:
            fields[name.group(1).decode()] = content[:-2] if content.endswith(b'\r\n') else content
    return fields

def request_is_valid(request):
    for arg in (request or '').split('|'):
        arg = arg.strip().strip('"')
        mode = parse_qs(urlsplit(arg).query).get('mode', [''])[0].lower()
        if arg.lower().startswith('recordit:') and mode in ('placeit', 'norbelio'):
            return True
    return False

class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    server_version = 'RecorditStub/1.0'

    def log_message(self, fmt, *args):
        log('%s:%d %s' % (self.client_address[0], self.server.server_port, fmt % args))

    def host(self):
        return self.headers.get('Host') or self.connection.getsockname()[0]

    def read_body(self):
        return self.rfile.read(int(self.headers.get('Content-Length') or 0))

    def send(self, code, body, ctype='application/json'):
        if ctype == 'application/json':
            body = json.dumps(body)
        elif ctype == 'text/html':
            ctype += '; charset=utf-8'
        if isinstance(body, str):
            body = body.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def not_found(self):
        self.send(404, {'error': 'not found'})

    def do_GET(self):
        self.dispatch(self.get_route, b'')

    def do_POST(self):
        self.dispatch(self.post_route, self.read_body())

    def dispatch(self, route, body):
        url = urlsplit(self.path)
        self.query = dict(parse_qsl(url.query, keep_blank_values=True))
        try:
            route([p for p in url.path.split('/') if p], body)
        except (ValueError, UnicodeDecodeError) as e:
            self.send(400, {'error': str(e)})

    def get_route(self, p, body):
        if p == ['api', 'balancer']:
            return self.send(200, {'ip': self.connection.getsockname()[0]})
        if p == ['api', 'version']:
            return self.send(200, {'version': OPTS.version, 'url': 'http://%s/download' % self.host()})
        if p == ['download']:
            v = html.escape(OPTS.version)
            return self.send(200, '<html><body><h1>Recordit %s</h1><p>Version %s of the program '
                             '(stand-in download page).</p></body></html>' % (v, v), 'text/html')
        with LOCK:
            meta = load_meta(p[1] if len(p) == 2 else p[0]) if p else None
            if len(p) == 2 and p[0] == 'api' and meta:
                return self.send(200, recording_json(p[1], meta, self.host()))
            if len(p) == 1 and meta:
                imgs = ''.join('<img src="/%s/frames/%d.jpg">\n' % (p[0], n) for n in frame_indexes(p[0]))
                return self.send(200, '<html><body><h1>Recording %s</h1>\n%s</body></html>'
                                 % (p[0], imgs), 'text/html')
            if len(p) == 3 and p[1] == 'frames' and re.match(r'^-?\d+\.jpg$', p[2]) and meta:
                path = rec_dir(p[0], 'frames', p[2])
                if os.path.exists(path):
                    with open(path, 'rb') as f:
                        return self.send(200, f.read(), 'image/jpeg')
        self.not_found()

    def post_route(self, p, body):
        form = lambda: dict(parse_qsl(body.decode('utf-8'), keep_blank_values=True))
        if p == ['api', 'ip', 'validate']:
            return self.send(200, {'valid': request_is_valid(form().get('request'))})
        if p == ['api', 'ip', 'cancel']:
            request = form().get('request', '')
            with LOCK, open(os.path.join(OPTS.data, 'cancels.log'), 'a') as f:
                f.write(request.replace('\n', ' ') + '\n')
            return self.send(200, {'cancelled': True})
        if p == ['api', 'v1', 'errors']:
            event = form().get('event', '')
            edir = os.path.join(OPTS.data, 'errors')
            with LOCK:
                n = 1 + max([int(f[:-5]) for f in os.listdir(edir) if f[:-5].isdigit()] or [0])
                with open(os.path.join(edir, '%d.json' % n), 'w') as f:
                    f.write(event)
            return self.send(200, {'stored': True})
        if p == ['api', 'link_ids']:
            app_id, out = self.query.get('app_id', ''), []
            with LOCK:
                for sid in [s.strip() for s in self.query.get('session_list', '').split(',') if s.strip()]:
                    meta = load_meta(sid)
                    if meta is not None:
                        meta['app_id'] = app_id
                        save_meta(sid, meta)
                    out.append({'linked': meta is not None, 'sessionID': sid})
            return self.send(200, out)
        if len(p) != 3 or p[0] != 'api' or not ID_RE.match(p[1]):
            return self.not_found()
        rid = p[1]
        if p[2] == 'screenshots':
            fields = parse_multipart(self.headers.get('Content-Type'), body)
            if 'index' not in fields or 'file' not in fields:
                raise ValueError('multipart needs the fields index and file')
            index = store_frame(rid, fields['index'].decode(), fields['file'])
            return self.send(200, {'status': 'ok', 'index': str(index)})
        if p[2] == 'finish':
            fields = dict(kv.split('=', 1) if '=' in kv else (kv, '')
                          for kv in body.decode('utf-8').split('&') if kv)
            with LOCK:
                meta = ensure_meta(rid)
                meta['app_id'] = fields.pop('app_id', '') or meta['app_id']
                meta['total_frames'] = fields.pop('total_frames', '')
                meta['fields'].update(fields)
                meta['finished'] = True
                save_meta(rid, meta)
                return self.send(200, recording_json(rid, meta, self.host()))
        if p[2] == 'delete':
            app_id = self.query.get('app_id', '')
            with LOCK:
                meta = load_meta(rid)
                ok = meta is not None and app_id != '' and meta.get('app_id') == app_id
                if ok:
                    shutil.rmtree(rec_dir(rid))
            return self.send(200, {'deleted': ok})
        self.not_found()

class FrameServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = daemon_threads = True

class HTTPServer(ThreadingHTTPServer):
    allow_reuse_address = daemon_threads = True

class FrameHandler(socketserver.StreamRequestHandler):
    # frames: 0x01 JSON-header 0x02 <contentLength bytes> 0x03 0x1C, one after another;
    # the JPEG may contain 0x03 0x1C itself, so it is read by length, never scanned

    def handle(self):
        peer = self.client_address[0]
        while True:
            if self.rfile.read(1) != b'\x01':
                return
            header = b''
            while not header.endswith(b'\x02'):
                c = self.rfile.read(1)
                if not c or len(header) > 65536:
                    return
                header += c
            try:
                h = json.loads(header[:-1].decode('ascii'))
                length = int(h['contentLength'])
                data = self.rfile.read(length)
                if len(data) != length or self.rfile.read(2) != b'\x03\x1c':
                    raise ValueError('short frame or bad terminator')
                index = store_frame(str(h['sessionID']), h['index'], data)
            except (ValueError, KeyError, TypeError) as e:
                log('%s:57487 malformed frame: %s' % (peer, e))
                return
            log('%s:57487 frame %s #%d (%d bytes, socket)' % (peer, h['sessionID'], index, length))
            self.wfile.write(('ok %d' % index).encode('ascii'))
            self.wfile.flush()

def main():
    global OPTS
    ap = argparse.ArgumentParser(description='Stand-in screencast server.')
    ap.add_argument('--version', default='1.0.0.0')
    ap.add_argument('--data', default='/tmp/recordit-server')
    ap.add_argument('--bind', default='0.0.0.0')
    ap.add_argument('--no-frame-socket', action='store_true')
    OPTS = ap.parse_args()
    os.makedirs(os.path.join(OPTS.data, 'errors'), exist_ok=True)
    servers = [HTTPServer((OPTS.bind, 80), Handler), HTTPServer((OPTS.bind, 4440), Handler),
               FrameServer((OPTS.bind, 57487), FrameHandler)][:2 if OPTS.no_frame_socket else 3]
    for s in servers[1:]:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    log('stand-in server %s on %s: http 80, balancer 4440, frames 57487, data %s'
        % (OPTS.version, OPTS.bind, OPTS.data))
    try:
        servers[0].serve_forever()
    except KeyboardInterrupt:
        pass

if __name__ == '__main__':
    main()
