# Stand-in of the controller device: answers Modbus RTU requests over a pseudo-terminal.
"""Usage: python3 stubs/controller.py CONFIG LINKPATH

Opens a pseudo-terminal, links its slave device at LINKPATH and serves the registers of
the project's register map (register-map.md) for each controller in CONFIG (see stubs/controller.json)
until it is killed. Frames are computed from each sensor's ambient temperature and hot spot.
"""
import json
import math
import os
import pty
import select
import signal
import struct
import sys
import termios
import time
import tty

HEADER = 25                 # header registers before the image
LOG_MAX = 100               # alarm-log entries kept
LOG_START = 6000            # input register: number of entries, entries from 6001
LOG_END = 6800              # reads up to here answer (zeros past the held entries)
SENSOR_DEFAULTS = [950, 1000, 0]    # emissivity x1000, gain x1000, offset x10
CONTROLLER_DEFAULTS = {"sensors": 1, "mode": 0, "threshold": 1000, "alarm_mode": 1, "backlight": 0}
FLAT_SENSOR = {"ambient": 25.0}     # a sensor above those in the config: ambient only
SPREAD = 3.0                # gaussian width of a hot spot, in cells
# Offsets and counts go high byte first, but each register value goes low byte first: that is
# how the program packs and unpacks them (SendCommand_modbus, BitConverter with big=false).
VALUES = "<%dh"


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame_bytes(body):
    return body + struct.pack("<H", crc16(body))


class ModbusError(Exception):
    """An exception reply: code 1 function, 2 address, 3 value."""


class Controller:
    def __init__(self, conf):
        self.address = conf["address"]
        self.sensors = conf.get("sensors", [])
        d = dict(CONTROLLER_DEFAULTS)
        d.update(conf.get("defaults", {}))
        self.defaults = [d["sensors"], d["mode"], d["threshold"], d["alarm_mode"], d["backlight"]]
        self.holding = {}           # offset -> value of the writable holding registers
        self.set_holding(200, self.defaults)
        self.set_holding(5000, [0, 0, 0, 0])
        self.set_holding(5010, [0])
        self.set_holding(5900, [0, 0])
        self.params = {ch: list(SENSOR_DEFAULTS) for ch in range(1, 17)}
        self.write_result = 0       # input 5001
        self.readback = [0, 0, 0, 0]    # input 5010..5013
        self.alarm = [False] * 17   # per channel
        self.log = []
        self.frames = {}            # channel -> 32x32 list of tenths

    def set_holding(self, start, values):
        for i, v in enumerate(values):
            self.holding[start + i] = v

    def reg(self, offset):
        return self.holding[offset]

    # ---- frames and alarms ----
    def compute_frame(self, ch):
        s = self.sensors[ch - 1] if ch <= len(self.sensors) else FLAT_SENSOR
        amb = s["ambient"]
        cells = []
        hot = s.get("hot_spot")
        for y in range(32):
            for x in range(32):
                t = amb
                if hot:
                    d2 = (x - hot["x"]) ** 2 + (y - hot["y"]) ** 2
                    t = amb + (hot["temp"] - amb) * math.exp(-d2 / (2 * SPREAD * SPREAD))
                cells.append(int(round(t * 10)))
        return cells

    def update(self):
        """Recomputes every sensor's frame and evaluates its alarm; called on each request."""
        thr, mode = self.reg(202), self.reg(203)
        for ch in range(1, self.reg(200) + 1):
            self.frames[ch] = self.compute_frame(ch)
            over = max(self.frames[ch]) >= thr
            on = False if mode == 0 else over if mode == 1 else (self.alarm[ch] or over)
            if on and not self.alarm[ch]:
                t = time.localtime()
                entry = [t.tm_year, t.tm_mon, t.tm_mday, t.tm_hour, t.tm_min, t.tm_sec, ch, max(self.frames[ch])]
                self.log = (self.log + [entry])[-LOG_MAX:]
            self.alarm[ch] = on

    def image(self, ch, fast):
        full = self.frames[ch]
        if not fast:
            return full
        # Each fast cell is the maximum of its 2x2 block of the 32x32 frame.
        return [max(full[(2 * y + dy) * 32 + 2 * x + dx] for dy in (0, 1) for dx in (0, 1))
                for y in range(16) for x in range(16)]

    def block(self, ch, fast):
        img = self.image(ch, fast)
        header = [0] * HEADER
        header[0] = ch
        header[1] = max(img)
        header[3] = 1 if self.alarm[ch] else 0
        return header + img

    # ---- register access ----
    def input_blocks(self):
        """(start, length, function giving the values) of every input block."""
        fast = self.reg(201) == 1
        size = HEADER + (256 if fast else 1024)
        blocks = [(0, size, lambda: self.block(1, fast)),
                  (2000, HEADER + 256, lambda: self.block(1, True)),
                  (5000, 2, lambda: [0, self.write_result]),
                  (5010, 4, lambda: self.readback),
                  (LOG_START, LOG_END - LOG_START + 1, self.log_registers)]
        for n in range(1, self.reg(200) + 1):
            blocks.append((10000 + (n - 1) * 2000, size, lambda n=n: self.block(n, fast)))
        return blocks

    def log_registers(self):
        regs = [len(self.log)] + [v for e in self.log for v in e]
        return regs + [0] * (LOG_END - LOG_START + 1 - len(regs))

    def read_input(self, start, count):
        for bstart, length, values in self.input_blocks():
            if bstart <= start and start + count <= bstart + length:
                return values()[start - bstart:start - bstart + count]
        raise ModbusError(2)

    def read_holding(self, start, count):
        if all(start + i in self.holding for i in range(count)):
            return [self.holding[start + i] for i in range(count)]
        raise ModbusError(2)

    def write_holding(self, start, values):
        offsets = range(start, start + len(values))
        if not all(o in self.holding for o in offsets):
            raise ModbusError(2)
        for o, v in zip(offsets, values):
            if o == 200 and not 1 <= v <= 16 or o == 201 and v not in (0, 1) \
                    or o == 202 and v == 9999 or o == 203 and v not in (0, 1, 2):
                continue        # out of range, or 9999 for the threshold: left as it is
            self.holding[o] = v
        if 5000 <= start <= 5003:                   # sensor parameter write
            ch = self.reg(5000)
            if 1 <= ch <= self.reg(200):
                self.params[ch] = [self.reg(5001), self.reg(5002), self.reg(5003)]
                self.write_result = 0
            else:
                self.write_result = -1
        if start == 5010:                           # parameter read-back request
            ch = self.reg(5010)
            if 1 <= ch <= 16:
                self.readback = [ch] + self.params[ch]
        if 5900 in offsets and self.reg(5900) == 1:
            self.set_holding(200, self.defaults)
        if 5901 in offsets and self.reg(5901) & 0xFF == 1:
            ch = self.reg(5901) >> 8
            if 1 <= ch <= self.reg(200):
                self.params[ch] = list(SENSOR_DEFAULTS)
                self.write_result = 0
            else:
                self.write_result = -1

    def write_coil(self, offset, value):
        if offset != 1:
            raise ModbusError(2)
        if value not in (0x0000, 0xFF00):
            raise ModbusError(3)
        if value == 0xFF00 and self.reg(203) == 2:
            self.alarm = [False] * 17


def handle(ctrl, req):
    """Returns the reply body (without CRC) to one request with a good CRC."""
    addr, fc = req[0], req[1]
    try:
        if fc in (3, 4):
            start, count = struct.unpack(">HH", req[2:6])
            if not 1 <= count <= 125:
                raise ModbusError(3)
            ctrl.update()
            values = (ctrl.read_holding if fc == 3 else ctrl.read_input)(start, count)
            return bytes([addr, fc, 2 * count]) + struct.pack(VALUES % count, *values)
        if fc == 5:
            offset, value = struct.unpack(">HH", req[2:6])
            ctrl.write_coil(offset, value)
            ctrl.update()
            return req[:6]
        if fc == 16:
            start, count, nbytes = struct.unpack(">HHB", req[2:7])
            if not 1 <= count <= 123 or nbytes != 2 * count:
                raise ModbusError(3)
            ctrl.write_holding(start, list(struct.unpack(VALUES % count, req[7:7 + nbytes])))
            ctrl.update()
            return req[:6]
        raise ModbusError(1)
    except ModbusError as e:
        return bytes([addr, fc | 0x80, e.args[0]])


def request_length(buf):
    """Length of the request at the start of buf, or 0 while it is not known yet."""
    if len(buf) < 2:
        return 0
    if buf[1] == 16:
        return 9 + buf[6] if len(buf) >= 7 else 0
    return 8    # 03, 04, 05 (any other function is taken as 8 bytes and refused)


def serve(master, slave, controllers):
    buf = b""
    while True:
        ready, _, _ = select.select([master], [], [], 0.1)
        if not ready:
            buf = b""           # a silence ends any partial frame
            continue
        buf += os.read(master, 1024)
        while True:
            n = request_length(buf)
            if n == 0 or len(buf) < n:
                break
            req = buf[:n]
            if crc16(req[:-2]) != struct.unpack("<H", req[-2:])[0]:
                buf = buf[1:]   # not a request: drop a byte and look again
                continue
            buf = buf[n:]
            ctrl = controllers.get(req[0])
            if ctrl is None:
                continue        # broadcast or unknown node: no reply
            reply = frame_bytes(handle(ctrl, req))
            # Unread old replies are dropped (as the program does before each request), so the
            # pty buffer never fills up while the port is closed.
            termios.tcflush(slave, termios.TCIFLUSH)
            os.write(master, reply)


def main():
    if len(sys.argv) != 3:
        sys.exit(__doc__)
    with open(sys.argv[1], encoding="utf-8") as f:
        conf = json.load(f)
    controllers = {c["address"]: Controller(c) for c in conf["controllers"]}
    link = sys.argv[2]

    master, slave = pty.openpty()   # the slave stays open here so the pty never hangs up
    tty.setraw(slave)
    name = os.ttyname(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(name, link)

    def stop(signum, frame):
        if os.path.islink(link):
            os.remove(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    print("controller stand-in on %s linked at %s" % (name, link), flush=True)
    serve(master, slave, controllers)


if __name__ == "__main__":
    main()
