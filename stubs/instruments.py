#!/usr/bin/env python3
"""Stand-in for the belt-scale instruments, outside devices that can't be had here.

- Two Modbus RTU meters behind pseudo-terminal pairs made by socat: the program opens
  /tmp/ttyBS1 (meter address 1) and /tmp/ttyBS2 (meter address 2); the meters answer function 3
  (read registers) and 6 (write one register) on the other ends.
- The cloud instrument service over HTTP on 127.0.0.1:18086: GET real/<device>/<address>,
  POST write/<device>/<address> with {"doclr":0|1} or {"dozero":1|0}, GET state/<device>/<address>.

Each instrument holds real state: its main and secondary totals grow with the flow over time, a
clear command resets one of them, a zero command sets the zeroing flag for a while and a cancel
clears it at once. Run: python3 stubs/instruments.py (stops with Ctrl+C).
"""
import json
import os
import struct
import subprocess
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

FLOW = 120.0  # t/h
SPEED = 1.6  # m/s
PORTS = {"/tmp/ttyBS1": 1, "/tmp/ttyBS2": 2}
HTTP_PORT = 18086


class Instrument:
    def __init__(self, zero_seconds):
        self.lock = threading.Lock()
        self.total = 1000.0
        self.vice = 1000.0
        self.last = time.time()
        self.zero_seconds = zero_seconds
        self.zero_until = 0.0
        self.control = 0

    def advance(self):
        now = time.time()
        grown = FLOW * (now - self.last) / 3600.0
        self.total += grown
        self.vice += grown
        self.last = now

    def zeroing(self):
        return time.time() < self.zero_until

    def clear(self, secondary):
        self.advance()
        if secondary:
            self.vice = 0.0
        else:
            self.total = 0.0

    def zero(self, start):
        self.zero_until = time.time() + self.zero_seconds if start else 0.0


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


def put(regs, index, fmt, value):
    """Low word first, each word high byte first."""
    raw = struct.pack("<" + fmt, value)
    for i in range(0, len(raw), 2):
        regs[index + i // 2] = raw[i] | raw[i + 1] << 8


def registers(meter):
    meter.advance()
    regs = [0] * 80
    put(regs, 0, "f", FLOW)
    put(regs, 6, "d", meter.total)
    put(regs, 10, "f", SPEED)
    put(regs, 12, "d", meter.vice)
    put(regs, 28, "f", SPEED)
    regs[38] = 0x80 | 0x40 | (0x08 if meter.zeroing() else 0) | 0x01
    regs[40] = meter.control
    whole = int(meter.total)
    put(regs, 74, "f", float(whole))
    regs[76] = min(999, int(round((meter.total - whole) * 1000)))
    return regs


def answer(meter, frame):
    function, start, value = frame[1], frame[2] << 8 | frame[3], frame[4] << 8 | frame[5]
    with meter.lock:
        if function == 3:
            regs = registers(meter)[start:start + value]
            body = bytes([frame[0], 3, 2 * len(regs)]) + b"".join(struct.pack(">H", r) for r in regs)
            return body + crc16(body)
        if function == 6 and start == 40:
            if value >> 8 == 1:
                meter.zero(False)
            elif value & 0x80:
                meter.zero(True)
            if value & 0x20:
                meter.clear(False)
            if value & 0x40:
                meter.clear(True)
            meter.control = value & 0x0C
            return frame
    return None


def serve_meter(path, address):
    meter = Instrument(zero_seconds=9)
    fd = os.open(path + ".meter", os.O_RDWR | os.O_NOCTTY)
    buf = b""
    while True:
        buf += os.read(fd, 256)
        while len(buf) >= 8:
            frame = buf[:8]
            if frame[0] != address or crc16(frame[:6]) != frame[6:]:
                buf = buf[1:]
                continue
            buf = buf[8:]
            reply = answer(meter, frame)
            if reply:
                os.write(fd, reply)


CLOUD = {}


class CloudHandler(BaseHTTPRequestHandler):
    def device(self):
        kind, _, name = self.path.strip("/").partition("/")
        return kind, CLOUD.setdefault(name, Instrument(zero_seconds=35))

    def reply(self, body):
        data = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        kind, cloud = self.device()
        with cloud.lock:
            cloud.advance()
            if kind == "real":
                values = [("累积量", cloud.total), ("流量", FLOW), ("速度", SPEED), ("副累积量", cloud.vice),
                          ("负荷", round(FLOW / 3.6 / SPEED, 3)), ("运行", 1), ("报警", 0)]
                self.reply({"status": "ONLINE", "data": {"list": [{"name": n, "value": round(v, 3)} for n, v in values]}})
            elif kind == "state":
                states = [1, 1, 1, 1 if cloud.zeroing() else 0, 0]
                self.reply({"code": 0, "data": [{"index": i, "status": s} for i, s in enumerate(states)]})
            else:
                self.send_error(404)

    def do_POST(self):
        kind, cloud = self.device()
        command = json.loads(self.rfile.read(int(self.headers["Content-Length"])) or b"{}")
        if kind != "write":
            self.send_error(404)
            return
        with cloud.lock:
            if "doclr" in command:
                cloud.clear(command["doclr"] == 1)
            if "dozero" in command:
                cloud.zero(command["dozero"] == 1)
        self.reply({"code": 0, "msg": "ok"})

    def log_message(self, *args):
        pass


def main():
    server = ThreadingHTTPServer(("127.0.0.1", HTTP_PORT), CloudHandler)  # fails while another copy runs
    links = []
    for path in PORTS:
        links.append(subprocess.Popen(["socat", "pty,raw,echo=0,link=" + path, "pty,raw,echo=0,link=" + path + ".meter"]))
    for path in PORTS:
        while not os.path.exists(path + ".meter"):
            time.sleep(0.05)
    for path, address in PORTS.items():
        threading.Thread(target=serve_meter, args=(path, address), daemon=True).start()
    try:
        server.serve_forever()
    finally:
        for link in links:
            link.terminate()


if __name__ == "__main__":
    sys.exit(main())
