#!/usr/bin/env python3
"""Stand-in for meters on an RS-485 loop, which are devices that cannot be had here.

It holds a pseudo-terminal, links it at the path the loop's ComPortName names, and answers Modbus
RTU function 3 (read holding registers) for the slave addresses in its register table. The table
is a JSON file, {"slave": {"register": value}}, read again whenever it changes, so a try or a test
can change the readings while it runs. Registers it does not hold read as 0; a slave address it
does not hold stays silent; another function gets exception 1.

usage: meter_sim.py LINK REGISTERS.json
"""
import json
import os
import select
import signal
import sys
import tty


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


class Table:
    def __init__(self, path):
        self.path, self.mtime, self.slaves = path, None, {}

    def get(self):
        try:
            mtime = os.stat(self.path).st_mtime_ns
            if mtime != self.mtime:
                with open(self.path) as f:
                    self.slaves = {int(s): {int(r): int(v) for r, v in regs.items()} for s, regs in json.load(f).items()}
                self.mtime = mtime
        except (OSError, ValueError):
            pass
        return self.slaves


def answer(frame, slaves):
    slave, function = frame[0], frame[1]
    if slave not in slaves:
        return None
    if function != 3:
        body = bytes([slave, function | 0x80, 1])
    else:
        start, count = int.from_bytes(frame[2:4], "big"), int.from_bytes(frame[4:6], "big")
        regs = slaves[slave]
        data = b"".join((regs.get(start + i, 0) & 0xFFFF).to_bytes(2, "big") for i in range(count))
        body = bytes([slave, 3, len(data)]) + data
    return body + crc16(body)


def main(link, registers):
    master, slave_fd = os.openpty()
    tty.setraw(slave_fd)
    if os.path.lexists(link):
        os.remove(link)
    os.makedirs(os.path.dirname(os.path.abspath(link)), exist_ok=True)
    os.symlink(os.ttyname(slave_fd), link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    table = Table(registers)
    buffer = b""
    try:
        while True:
            ready, _, _ = select.select([master], [], [], 0.02)
            if not ready:
                buffer = b""  # a gap between frames
                continue
            buffer += os.read(master, 256)
            if len(buffer) >= 8 and crc16(buffer[:6]) == buffer[6:8]:
                reply = answer(buffer[:8], table.get())
                buffer = buffer[8:]
                if reply:
                    os.write(master, reply)
    finally:
        if os.path.islink(link):
            os.remove(link)


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
