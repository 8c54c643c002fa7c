#!/usr/bin/env python3
# Stands in for the chain of PV array simulators (RS-485 behind a USB serial adapter, 9600 baud),
# which cannot be had here. It answers the program's text commands on a pseudo-terminal, whose
# slave is linked at --link (type that path into the COM Port box), and on TCP 127.0.0.1:--tcp-port
# for BKEthernet and the GPIB stand-in. Commands end with CR LF (LF alone is taken too) and so do
# replies. Mono needs libptyfix.so (ptyfix.c) in LD_PRELOAD to open the pty.
import argparse
import os
import signal
import socketserver
import sys
import threading
import time
import tty

# MaxVolt of each model in Connect.cs's productList.
MAX_VOLT = {'PVS10005': 1000, 'PVS10005MR': 1000, 'IT6635S': 1000, 'PVS60085': 600,
            'PVS60085MR': 600, 'IT6634S': 600, 'MR100020': 1000, 'MR50040': 500,
            'MR25080': 250, 'MR160120': 160, 'MR3K160120': 160}


def parse_args():
    p = argparse.ArgumentParser(description='Stand-in for a chain of PV array simulators.')
    p.add_argument('--stations', type=int, default=2, help='stations at addresses 1..N')
    p.add_argument('--model', default='PVS60085', help='model name of every station')
    p.add_argument('--models', default='', help='comma list, one model per station')
    p.add_argument('--firmware', default='1.BB', help='main firmware, e.g. 1.B7 or 1.BB')
    p.add_argument('--silent', default='', help='comma list of addresses that stop answering')
    p.add_argument('--silent-after', type=float, default=0, help='seconds before they stop')
    p.add_argument('--link', default='/tmp/sas-com', help='symlink to the pty slave')
    p.add_argument('--tcp-port', type=int, default=5025, help='TCP port, 0 disables')
    p.add_argument('--bad-curve', type=int, default=0, help='stored curve N holds a Vmp too high')
    p.add_argument('--refuse-save', action='store_true', help='GPVPARM answers ERR')
    a = p.parse_args()
    a.silent = {int(s) for s in a.silent.split(',') if s.strip()}
    a.models = [m.strip() for m in a.models.split(',') if m.strip()]
    return a


def num(x):
    """A number with '.' decimals and no trailing zeros: 100.5, 250."""
    return ('%.4f' % x).rstrip('0').rstrip('.')


class Chain:
    """State of the chain; the master is station 1. Both the pty and TCP share one instance."""

    def __init__(self, args):
        self.a = args
        self.start = time.monotonic()
        self.lock = threading.Lock()
        self.addr = 1
        self.echo = False
        self.out = self.pv = self.parallel = self.chain = 0
        self.fm = (1, 1)
        self.vmp, self.pmp = 100.0, 250.0
        self.irr, self.temp = 1000.0, 25.0
        self.tab = ''
        maxv = MAX_VOLT.get(self.model(1), 600)
        base = round(maxv / 6)
        self.curves = {n: [1, base + n, 250 + 10 * n, 1] for n in range(1, 102)}
        if args.bad_curve in self.curves:
            self.curves[args.bad_curve][1] = maxv + 100
        self.curve = 1

    def model(self, n):
        return self.a.models[n - 1] if n <= len(self.a.models) else self.a.model

    def silent(self):
        if time.monotonic() - self.start < self.a.silent_after:
            return set()
        return self.a.silent

    def answering(self):
        return [n for n in range(1, self.a.stations + 1) if n not in self.silent()]

    def reply(self, line):
        with self.lock:
            return self.handle(line.strip())

    def handle(self, cmd):
        name, _, arg = cmd.partition(' ')
        name = name.upper()
        v = [s.strip() for s in arg.split(',')]
        if name == 'SYS:CS?':
            return '0'
        if name == 'CONF:CHAI:ADD?':
            return '1'
        if name == 'GDEVICE?':
            return str(len(self.answering()))
        if name == 'CMAXPOWER?':
            return num(5200)  # maximum power of a station, in W
        if name == 'GCSTATUS?':
            mask = sum(1 << n for n in range(1, self.a.stations + 1) if n in self.silent())
            return '%02X' % mask
        if name == 'CIDN?':
            n = self.addr
            if n < 1 or n > self.a.stations or n in self.silent():
                return 'Time out'
            return 'SIM,%s,SN%06d,%s-7.F6' % (self.model(n), n, self.a.firmware)
        if name == 'CPVPARM?':
            r, vmp, pmp, m = self.curves[self.curve]
            return '%d,%s,%s,%d' % (r, num(vmp), num(pmp), m)
        if name == 'GDVC?':
            if not (self.out and self.pv) or self.vmp <= 0:
                return '0.00,0.0000'
            i = len(self.answering()) * self.pmp / self.vmp * self.irr / 1000
            return '%.2f,%.4f' % (self.vmp, i)
        if name == 'CADR':
            self.addr = self.toint(v[0], self.addr)
            return 'OK'
        if name in ('CPVCURV', 'GPVCURV'):
            n = self.toint(v[0], self.curve)
            if n in self.curves:
                self.curve = n
            if name == 'CPVCURV':
                return 'OK'
        elif name == 'GPVPARM':
            if self.a.refuse_save:
                return 'ERR'
            try:
                self.curves[self.curve] = [int(float(v[0])), float(v[1]), float(v[2]),
                                           int(float(v[3]))]
            except (ValueError, IndexError):
                return 'ERR'
        elif name == 'GECHO':
            self.echo = v[0] == '1'
        elif name == 'GOUT':
            self.out = self.toint(v[0], 0)
        elif name == 'GPVSTATE':
            self.pv = self.toint(v[0], 0)
        elif name == 'GPARALLELSTATE':
            self.parallel = self.toint(v[0], 0)
        elif name == 'GCHAINSTATE':
            self.chain = self.toint(v[0], 0)
        elif name == 'GPVFM':
            self.fm = (self.toint(v[0], 1), self.toint(v[-1], 1))
        elif name == 'GPVVMPPMP':
            self.vmp, self.pmp = self.tofloat(v[0], self.vmp), self.tofloat(v[-1], self.pmp)
        elif name == 'GPVGT':
            self.irr, self.temp = self.tofloat(v[0], self.irr), self.tofloat(v[-1], self.temp)
        elif name == 'GPVTABPARM':
            self.tab = arg
        elif not name.startswith('G') or name.endswith('?'):
            return None  # unknown command: no reply
        # Broadcast set commands answer only while echo is on.
        return 'OK' if self.echo else None

    @staticmethod
    def toint(s, default):
        try:
            return int(float(s))
        except ValueError:
            return default

    @staticmethod
    def tofloat(s, default):
        try:
            return float(s)
        except ValueError:
            return default


def answer(chain, line, write):
    r = chain.reply(line.decode('ascii', 'replace'))
    if r is not None:
        write((r + '\r\n').encode('ascii'))


class TcpHandler(socketserver.StreamRequestHandler):
    def handle(self):
        for line in self.rfile:
            answer(self.server.chain, line, self.wfile.write)


def main():
    a = parse_args()
    chain = Chain(a)
    master, slave = os.openpty()
    tty.setraw(slave)  # the slave stays open, so the master reads no EIO between sessions
    if os.path.lexists(a.link):
        os.remove(a.link)
    os.symlink(os.ttyname(slave), a.link)

    def stop(*_):
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    try:
        if a.tcp_port:
            socketserver.ThreadingTCPServer.allow_reuse_address = True
            server = socketserver.ThreadingTCPServer(('127.0.0.1', a.tcp_port), TcpHandler)
            server.daemon_threads = True
            server.chain = chain
            threading.Thread(target=server.serve_forever, daemon=True).start()
        print('COM port: %s (%s)' % (a.link, os.ttyname(slave)), flush=True)
        buf = b''
        while True:
            buf += os.read(master, 1024)
            while b'\n' in buf:
                line, buf = buf.split(b'\n', 1)
                answer(chain, line, lambda b: os.write(master, b))
    finally:
        if os.path.islink(a.link):
            os.remove(a.link)


if __name__ == '__main__':
    main()
