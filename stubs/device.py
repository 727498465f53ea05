#!/usr/bin/env python3
"""Stand-in for the RTU (the device is not rebuilt here): a plain Modbus RTU slave on one end of a
virtual serial line. It keeps holding registers, input registers, coils and a flash image in memory
and answers functions 1, 3, 4, 16 and 0x21 (flash write), plus the indirect flash window at
0x1200/0x1204: an 8-byte header written at 0x1200 (command, 4-byte address, 2-byte length);
0x8300 copies `length` flash bytes into the registers from 0x1204, 0x8200 writes the bytes that
follow the header into flash. What the firmware does by itself is answered plainly: the cellular
module reports itself started (0x022B = 1), a self-test item (0x0219-0x0221) set to 1 reads back 2
(passed); firmware start (50000 = 1) sets 50001 to 1.

Usage: device.py PORT [--values FILE] [--address N]
FILE lines: `input|coil|holding ADDRESS VALUE [VALUE ...]` (numbers in decimal or 0x hex); it is
read again whenever it changes, so live values can be given while the program runs. `refuse ADDRESS 1`
makes a write that touches that holding register answer exception 2 (illegal address), as a device
does for a register it does not let be written; `refuse ADDRESS 0` lets it be written again."""
import os, sys, time

def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])

class Device:
    def __init__(self, values=None, address=1):
        self.address = address
        self.holding, self.inputs, self.coils = {0x022B: 0x0001}, {}, {}   # 0x022B: the cellular module has started
        self.refused = {}
        self.flash = bytearray(0x100000)
        self.values, self.stamp = values, None

    def load_values(self):
        if not self.values or not os.path.exists(self.values):
            return
        stamp = os.stat(self.values).st_mtime_ns
        if stamp == self.stamp:
            return
        self.stamp = stamp
        tables = {'input': self.inputs, 'coil': self.coils, 'holding': self.holding, 'refuse': self.refused}
        for line in open(self.values):
            parts = line.split()
            if len(parts) >= 3 and parts[0] in tables:
                start = int(parts[1], 0)
                for i, v in enumerate(parts[2:]):
                    tables[parts[0]][start + i] = int(v, 0)

    def request_length(self, buf):
        """Bytes the request in buf needs, or 0 while that is not known yet."""
        if len(buf) < 2:
            return 0
        fc = buf[1]
        if fc == 0x10:
            return 9 + buf[6] if len(buf) >= 7 else 0
        if fc == 0x21:
            return 10 + (buf[6] << 8 | buf[7]) if len(buf) >= 8 else 0
        return 8

    def answer(self, req):
        """The reply to one whole request with a good CRC, or None when it is for another address."""
        if req[0] != self.address:
            return None
        fc = req[1]
        self.load_values()
        if fc in (1, 3, 4):
            start, count = req[2] << 8 | req[3], req[4] << 8 | req[5]
            if fc == 1:
                if not 1 <= count <= 2000:
                    return self.error(fc, 3)
                bits = [self.coils.get(start + i, 0) & 1 for i in range(count)]
                data = bytes(sum(bits[i + j] << j for j in range(8) if i + j < count) for i in range(0, count, 8))
            else:
                if not 1 <= count <= 127:
                    return self.error(fc, 3)
                table = self.holding if fc == 3 else self.inputs
                regs = [table.get(start + i, self.holding.get(start + i, 0)) for i in range(count)]
                data = b''.join(r.to_bytes(2, 'big') for r in regs)
            return bytes([self.address, fc, len(data)]) + data
        if fc == 0x10:
            start, count = req[2] << 8 | req[3], req[4] << 8 | req[5]
            if req[6] != count * 2:
                return self.error(fc, 3)
            if any(self.refused.get(start + i) for i in range(count)):
                return self.error(fc, 2)
            for i in range(count):
                self.write_register(start + i, req[7 + 2 * i] << 8 | req[8 + 2 * i])
            if start == 0x1200:
                self.flash_window()
            return bytes(req[:6])
        if fc == 0x21:
            addr, length = int.from_bytes(req[2:6], 'big'), req[6] << 8 | req[7]
            self.flash[addr:addr + length] = req[8:8 + length]
            return bytes(req[:8])
        return self.error(fc, 1)

    def error(self, fc, code):
        return bytes([self.address, fc | 0x80, code])

    def write_register(self, reg, value):
        if 0x0219 <= reg <= 0x0221 and value == 1:
            value = 2
        self.holding[reg] = value
        if reg == 50000 and value == 1:
            self.holding[50001] = 1

    def flash_window(self):
        h = [self.holding.get(0x1200 + i, 0) for i in range(4)]
        cmd, addr, length = h[0], h[1] << 16 | h[2], h[3]
        if cmd == 0x8300:
            data = self.flash[addr:addr + length]
            for i in range(0, len(data), 2):
                self.holding[0x1204 + i // 2] = data[i] << 8 | (data[i + 1] if i + 1 < len(data) else 0)
        elif cmd == 0x8200:
            data = b''.join(self.holding.get(0x1204 + i, 0).to_bytes(2, 'big') for i in range((length + 1) // 2))
            self.flash[addr:addr + length] = data[:length]

def serve(port, device):
    fd = os.open(port, os.O_RDWR | os.O_NOCTTY)
    buf, last = b'', time.monotonic()
    while True:
        chunk = os.read(fd, 512)
        now = time.monotonic()
        if now - last > 0.5:
            buf = b''          # a silent gap ends an unfinished frame
        last = now
        buf += chunk
        need = device.request_length(buf)
        while need and len(buf) >= need:
            req, buf = buf[:need], buf[need:]
            if crc16(req[:-2]) == req[-2:]:
                reply = device.answer(req)
                if reply is not None:
                    os.write(fd, reply + crc16(reply))
            need = device.request_length(buf)

if __name__ == '__main__':
    args = sys.argv[1:]
    opts = dict(zip(args[1::2], args[2::2]))
    serve(args[0], Device(opts.get('--values'), int(opts.get('--address', '1'), 0)))
