#!/usr/bin/env python3
"""Stand-in for the LCR meter (a device): speaks shared/meter-protocol.md on a pseudo-terminal.

Usage: meter.py [PORT] [COMPONENT] [--model M] [--rev R]
  PORT       path linked to the pty's slave, default /dev/ttyUSB0 (a name Mono lists)
  COMPONENT  series R, L and C, e.g. R=100 or R=0.5,C=100n (default R=0.5,C=100n)
Each reading is worked out from the component at the set FREQ, FUNC and EQU.
"""
import argparse
import cmath
import math
import os
import pty
import signal
import sys
import tty

PREFIX = {'p': 1e-12, 'n': 1e-9, 'u': 1e-6, 'm': 1e-3, 'k': 1e3, 'M': 1e6, 'G': 1e9}
RANGES = [100e3, 30e3, 10e3, 3e3, 1e3, 300, 100, 10]
HUGE = 9.9e37


def parse_component(text):
    parts = {}
    for item in text.split(','):
        name, value = item.split('=')
        scale = PREFIX.get(value[-1], 1)
        parts[name.strip().upper()] = float(value[:-1] if value[-1] in PREFIX else value) * scale
    return parts.get('R', 0.0), parts.get('L', 0.0), parts.get('C')


class Meter:
    def __init__(self, component, model, rev):
        self.r, self.l, self.c = parse_component(component)
        self.idn = 'METER,%s,0,%s' % (model, rev)
        self.s = {'FUNC': 'C-D', 'FREQ': '1000', 'LEV': '1.0V', 'APER': 'FAST', 'EQU': 'SERIAL',
                  'RANG': '0', 'RANG:AUTO': 'on', 'SYST:KEYL': 'OFF'}

    def impedance(self):
        w = 2 * math.pi * float(self.s['FREQ'])
        z = complex(self.r, w * self.l)
        if self.c is not None:
            z += 1 / (1j * w * self.c)
        return z, w

    def values(self):
        z, w = self.impedance()
        rs, xs = z.real, z.imag
        y = 1 / z if z != 0 else complex(HUGE, 0)
        div = lambda a, b: a / b if b != 0 else HUGE
        par = self.s['EQU'] == 'PARALLEL'
        return {
            'C': div(y.imag, w) if par else div(-1, w * xs),
            'L': div(-1, w * y.imag) if par else xs / w,
            'R': div(1, y.real) if par else rs,
            'X': xs, 'Z': abs(z),
            'D': abs(div(rs, xs)), 'Q': abs(div(xs, rs)),
            'thr': math.atan2(xs, rs), 'thd': math.degrees(math.atan2(xs, rs)),
            'Rdc': self.r if self.c is None else HUGE,
        }

    def reading(self, main):
        names = self.s['FUNC'].split('-')
        if not main and len(names) < 2:
            return '%.5E' % 0
        return '%.5E' % self.values()[names[0] if main else names[1]]

    def answer(self, line):
        if line == '*IDN?':
            return self.idn
        if line in ('FETC:MAIN?', 'FETC:SUB?'):
            return self.reading(line == 'FETC:MAIN?')
        if line.endswith('?'):
            key = line[:-1]
            if key == 'RANG' and self.s['RANG:AUTO'] == 'on':
                z = abs(self.impedance()[0])
                self.s['RANG'] = str(min(range(len(RANGES)),
                                         key=lambda i: abs(math.log(max(z, 1e-9) / RANGES[i]))))
            return self.s.get(key, 'error')
        key, _, value = line.partition(' ')
        self.s[key] = value.lower() if key == 'RANG:AUTO' else value
        return None


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('port', nargs='?', default='/dev/ttyUSB0')
    ap.add_argument('component', nargs='?', default='R=0.5,C=100n')
    ap.add_argument('--model', default='LCR-1100')
    ap.add_argument('--rev', default='REV A1.0')
    args = ap.parse_args()
    meter = Meter(args.component, args.model, args.rev)

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)

    def stop(*_):
        if os.path.islink(args.port):
            os.remove(args.port)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print('meter stand-in on %s -> %s' % (args.port, os.ttyname(slave)), flush=True)

    buf = b''
    while True:
        buf += os.read(master, 1024)
        while b'\n' in buf:
            line, buf = buf.split(b'\n', 1)
            reply = meter.answer(line.decode('ascii', 'replace').strip())
            if reply is not None:
                os.write(master, (reply + '\n').encode('ascii'))


if __name__ == '__main__':
    main()
