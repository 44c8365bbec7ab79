#!/usr/bin/env python3
"""Stand-in for the safety laser scanner, not the real device: it lets the program's device link
run where there is no scanner. It opens a pseudo-terminal, links it to a port name that Mono's
SerialPort.GetPortNames lists (by default the first free /dev/ttyUSB<n>; prints it on its first
line of output) and answers the frames of the device protocol of Class_communication.cs:

    FF 68 FF FF | 06 | 00 | function | data length (3 bytes, big-endian) | data | 8-bit sum

01 upload: replies with the stored configuration (79007 bytes). 02 download: stores the one it is
sent and echoes it. 03 log in: echoes the password if it is right, else replies 00. 04 set
password: keeps and echoes the new one. 05 reset password: restores the password it started
with, replies 88. 06 initialise: restores the factory configuration, replies 88. 07 measure and
09 monitor: stream 1101-byte frames, ten a second, until a bare 99 arrives.

The distances come from a simulated scene: a round room (--wall, mm) and a disc 300 mm across
that swings from side to side 1500 mm in front of the scanner, once every 8 s. In a monitor frame
OSSD, WARN1 and WARN2 are 1 (ON) while the zone of bank 0 in the stored configuration is clear
and 0 while something is inside it; AUX1-3, BANK and RESET are 0.

Usage: device.py [--link PATH] [--model LS1B|LS4B|LS8B|LS16B] [--password TEXT] [--wall MM]
"""
import argparse
import math
import os
import select
import signal
import sys
import termios
import time
import tty

SAMPLES = 541
CONFIG_SIZE = 79007
BANKS = {'LS1B': 1, 'LS4B': 4, 'LS8B': 8, 'LS16B': 16}
# Where bank 0's distances of each zone start in the configuration (541 x 2 bytes, big-endian).
ZONES = (132, 26116, 52100)


def factory_config(banks):
    config = bytearray(CONFIG_SIZE)  # versions 0, empty zones, no names
    config[4] = banks                # model
    config[5] = config[6] = 3        # detection objects 70 mm
    config[10] = 1                   # backlight always on
    config[11] = 2                   # scan time code
    config[14] = 2                   # restart delay 2 s
    config[18] = 1                   # one bank used
    config[36] = config[68] = config[100] = 1  # bank 0 switches to bank 1
    return config


def frame(function, data=b''):
    body = bytes([0xFF, 0x68, 0xFF, 0xFF, 0x06, 0x00, function]) + len(data).to_bytes(3, 'big') + bytes(data)
    return body + bytes([sum(body) & 0xFF])


def distances(t, wall):
    cx, cy, r = 2500 * math.sin(2 * math.pi * t / 8), 1500, 150
    result = []
    for n in range(SAMPLES):
        a = math.radians(225 - 0.5 * n)  # sample 0 at 225°, 0.5° apart, clockwise
        b = cx * math.cos(a) + cy * math.sin(a)
        d = b * b - (cx * cx + cy * cy - r * r)
        hit = b - math.sqrt(d) if d >= 0 else -1
        result.append(int(min(wall, hit) if hit > 0 else wall))
    return result


def zone_clear(config, start, dist):
    for n in range(SAMPLES):
        r = int.from_bytes(config[start + 2 * n:start + 2 * n + 2], 'big')
        if 0 < r and dist[n] < r:
            return 0
    return 1


class Device:
    def __init__(self, port, device_side, banks, password, wall):
        self.port, self.device_side = port, device_side
        self.banks, self.start_password, self.wall = banks, password, wall
        self.config, self.password = factory_config(banks), password
        self.stream = None

    def send(self, data, wait=15.0):
        # The port is non-blocking: a stream frame that does not fit is dropped, a reply waits.
        end = time.monotonic() + wait
        while data:
            try:
                data = data[os.write(self.port, data):]
            except BlockingIOError:
                left = end - time.monotonic()
                if left <= 0:
                    return
                select.select([], [self.port], [], left)

    def answer(self, function, data):
        if function == 0x01:
            self.send(frame(0x01, self.config))
        elif function == 0x02:
            if len(data) == CONFIG_SIZE:
                self.config = bytearray(data)
            self.send(frame(0x02, data))
        elif function == 0x03:
            self.send(frame(0x03, data if data == self.password else b'\x00'))
        elif function == 0x04:
            self.password = data
            self.send(frame(0x04, data))
        elif function == 0x05:
            self.password = self.start_password
            self.send(frame(0x05, b'\x88'))
        elif function == 0x06:
            self.config = factory_config(self.banks)
            self.send(frame(0x06, b'\x88'))
        elif function in (0x07, 0x09):
            self.stream = function

    def stream_frame(self, t):
        dist = distances(t, self.wall)
        status = bytes(8)
        if self.stream == 0x09:
            status = bytes([zone_clear(self.config, z, dist) for z in ZONES]) + bytes(5)
        data = b''.join(d.to_bytes(2, 'big') for d in dist) + status
        self.send(frame(self.stream, data), wait=0)

    def keep_speed(self):
        # Mono fails to open a port that is already at the speed it asks for ("Invalid
        # argument"), so after the program has opened the port its speed is put back to 38400.
        attrs = termios.tcgetattr(self.device_side)
        if attrs[4] != termios.B38400:
            attrs[4] = attrs[5] = termios.B38400
            termios.tcsetattr(self.device_side, termios.TCSANOW, attrs)

    def run(self):
        buf = bytearray()
        start = next_frame = time.monotonic()
        while True:
            self.keep_speed()
            wait = max(0.0, next_frame - time.monotonic()) if self.stream else 0.2
            if select.select([self.port], [], [], wait)[0]:
                buf += os.read(self.port, 65536)
            if self.stream:
                if 0x99 in buf:
                    self.stream = None
                    buf.clear()
                elif time.monotonic() >= next_frame:
                    self.stream_frame(time.monotonic() - start)
                    next_frame = time.monotonic() + 0.1
                continue
            while True:
                i = buf.find(b'\xff\x68\xff\xff')
                if i < 0:
                    del buf[:-3]
                    break
                del buf[:i]
                if len(buf) < 11:
                    break
                size = int.from_bytes(buf[7:10], 'big')
                if len(buf) < size + 11:
                    break
                request = bytes(buf[:size + 11])
                del buf[:size + 11]
                if sum(request[:-1]) & 0xFF == request[-1]:
                    self.answer(request[6], request[10:-1])
                    next_frame = time.monotonic()


def main():
    parser = argparse.ArgumentParser(description='Stand-in for the laser scanner on a pseudo-terminal.')
    parser.add_argument('--link', help='port path to create (default: the first free /dev/ttyUSB<n>)')
    parser.add_argument('--model', choices=sorted(BANKS), default='LS4B')
    parser.add_argument('--password', default='1234')
    parser.add_argument('--wall', type=int, default=6000, help='distance of the walls, mm')
    args = parser.parse_args()

    port, device_side = os.openpty()
    tty.setraw(device_side)
    os.set_blocking(port, False)
    link = args.link or next('/dev/ttyUSB%d' % n for n in range(100) if not os.path.lexists('/dev/ttyUSB%d' % n))
    if os.path.islink(link):
        os.remove(link)
    os.symlink(os.ttyname(device_side), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(link, flush=True)
    try:
        Device(port, device_side, BANKS[args.model], args.password.encode('ascii'), args.wall).run()
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
