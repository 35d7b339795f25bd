#!/usr/bin/env python3
"""Stand-in for the serial-port spectrometer, a device that can't be had here.

A simulated 2048-pixel unit on a pseudo-terminal linked as a port name that Mono lists (for example
/dev/ttyUSB0, which needs root). It answers the commands the program sends, in the forms the
program parses: Q, ?K, K0, ?C, I<ms>, ?I and S. Its spectrum is computed: emission lines at real
wavelengths, placed through its calibration, over a baseline with noise, scaled by the integration
time and clipped to 16 bits. Each command received is printed on stdout.
"""
import argparse
import math
import os
import random
import select
import signal
import sys
import time
import tty

# (wavelength in nm, relative strength): Hg, H and Na lines.
LINES = [(404.656, 0.2), (435.833, 0.5), (486.135, 0.3), (546.074, 1.0), (576.960, 0.25),
         (579.066, 0.3), (588.995, 0.8), (589.592, 0.4), (656.279, 0.6)]


def spectrum(coefficients, integration_ms):
    values = []
    for p in range(2048):
        wavelength = sum(c * p ** k for k, c in enumerate(coefficients))
        light = 1000 + sum(20000 * s * math.exp(-0.5 * ((wavelength - w) / 0.8) ** 2) for w, s in LINES)
        counts = 200 + light * integration_ms / 100.0 + random.gauss(0, 10)
        values.append(max(0, min(65535, int(round(counts)))))
    return values


def encode(values):
    """An absolute value after the 128 marker, otherwise a signed one-byte delta."""
    data = bytearray()
    last = None
    for v in values:
        if last is not None and -127 <= v - last <= 127:
            data.append((v - last) & 0xFF)
        else:
            data += bytes([128, v >> 8, v & 0xFF])
        last = v
    return bytes(data)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', default='/dev/ttyUSB0')
    parser.add_argument('--serial', default='1234')
    parser.add_argument('--coefficients', default='339.5,0.2745,-1.2e-5,0')
    parser.add_argument('--bad-scan', type=int, default=0, help='spoil the checksum of this scan (1 is the first)')
    parser.add_argument('--echo', action='store_true', help='only echo each line, as a device that is no spectrometer')
    args = parser.parse_args()
    coefficients = [float(c) for c in args.coefficients.split(',')]
    record = '\r\n'.join([args.serial] + args.coefficients.split(',')).encode()

    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))

    def send(data):
        while data:
            if not select.select([], [master], [], 2)[1]:
                return
            data = data[os.write(master, data):]

    slow, integration, scans, pending = True, 50, 0, b''
    try:
        while True:
            select.select([master], [], [])
            try:
                pending += os.read(master, 4096)
            except BlockingIOError:
                continue
            while b'\n' in pending:
                line, pending = pending.split(b'\n', 1)
                command = line.strip(b'\r').decode('latin-1')
                print(command, flush=True)
                reply = line.strip(b'\r') + b'\r\n'
                if args.echo:
                    send(reply)
                    continue
                reply += b'ACK\r\n'
                if command == 'Q':
                    slow = True
                elif command == '?K':
                    reply += bytes([0, 3 if slow else 0]) + b'\r\n'
                elif command == 'K0':
                    slow = False
                elif command == '?C':
                    reply += record + b'\r\n'
                elif command.startswith('I') and command[1:].isdigit():
                    integration = int(command[1:])
                elif command == '?I':
                    reply += bytes([integration >> 8, integration & 0xFF]) + b'\r\n'
                elif command == 'S':
                    send(reply)
                    time.sleep(integration / 1000.0)
                    scans += 1
                    data = encode(spectrum(coefficients, integration))
                    checksum = (sum(data) + (scans == args.bad_scan)) & 0xFF
                    reply = data + bytes([checksum])
                send(reply)
    finally:
        os.remove(args.port)


if __name__ == '__main__':
    main()
