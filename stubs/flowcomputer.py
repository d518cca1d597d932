#!/usr/bin/env python3
# Stand-in for the flow computer; not the project's code. It replaces the real device on a
# serial port: a pseudo-terminal linked as a serial port name (default /dev/ttyUSB90) that
# answers Modbus RTU as slave 1 with the device's protocol (the device numbers values, not
# 16-bit words). It prints one line per request it serves and removes its link on SIGTERM or
# SIGINT.
import argparse
import datetime
import os
import select
import signal
import struct
import sys
import tty

FMT = {"U16": ">H", "U32": ">I", "FP32": ">f", "FP64": ">d"}
WIDTH = {"U16": 2, "U32": 4, "FP32": 4, "FP64": 8}
HOURLY_RING, DAILY_RING = 767, 384   # record slots 0..766 and 0..383 ("Read All" in ReadLog)

now = datetime.datetime.now()
clock_offset = datetime.timedelta(0)

# Every number of regDef (src/HitXMaster/frmSettings.cs) with its type and initial value.
REGS = {
    0: ["FP64", 0.0], 1: ["U16", 0], 3: ["U16", 0], 5: ["U16", 0], 7: ["U16", 0], 32: ["U16", 0],
    700: ["FP32", 0.0], 701: ["FP32", 0.0],
    1002: ["FP32", 2.5], 1005: ["U32", 1234567], 1006: ["U32", 12345678], 1007: ["U16", 1234],
    1008: ["U16", 0], 1009: ["U16", 1], 1010: ["U16", 0], 1011: ["U16", 10], 1013: ["U16", 8],
    1200: ["U16", 0], 1201: ["U16", 0], 1202: ["U16", 0], 1203: ["U16", 0], 1204: ["U16", 0],
    1205: ["U16", 0],
    2000: ["U16", 0], 2001: ["U16", 2], 2003: ["U16", 1], 2004: ["U16", 2], 2005: ["U16", 1],
    2006: ["FP32", 100.25], 2007: ["U16", 5], 2008: ["U16", 20], 2010: ["U16", 3],
    4000: ["U16", 1], 4001: ["U16", 100], 4003: ["U16", 2], 4005: ["U16", 1],
    4007: ["FP32", 0.0], 4009: ["FP32", 500.0], 4011: ["U16", 2], 4012: ["FP64", 100000.0],
    4013: ["FP32", 10.0], 4014: ["FP32", 450.0],
    7000: ["FP32", 23.0], 7001: ["FP32", 6.0], 7002: ["FP32", 5.0], 7003: ["FP32", 0.0],
    7004: ["FP32", 0.0], 7005: ["FP64", 1234567.5], 7006: ["FP32", 123.5],
    7007: ["FP64", 2345.75], 7008: ["FP32", 36000.0], 7009: ["FP64", 98.5],
    7010: ["FP32", 1800.0], 7011: ["FP64", 54321.5], 7013: ["FP64", 3456.25],
    7014: ["FP32", 86400.0], 7015: ["FP64", 120.5], 7016: ["FP32", 3600.0],
    7018: ["FP32", 0.0], 7019: ["FP32", 0.0], 7020: ["FP32", 0.0],
    7022: ["U32", 0x00010001], 7023: ["U32", 0],
    8000: ["FP32", -40.0], 8001: ["FP32", 150.0], 8002: ["FP32", 60.0], 8003: ["FP32", 60.0],
    8004: ["FP32", 0.0], 8005: ["FP32", 1500.0], 8006: ["FP32", 14.73], 8007: ["FP32", 14.73],
    8010: ["FP32", 0.6], 8011: ["FP32", 0.6], 8012: ["FP32", 1.0], 8013: ["U16", 1],
    8020: ["FP32", 65.5], 8021: ["FP32", 250.0], 8022: ["FP32", 0.625], 8023: ["FP32", 0.98],
    9000: ["U16", 3], 9001: ["U16", 4], 9002: ["FP32", 10.0], 9003: ["FP32", 50.0],
    9004: ["FP32", 40.0], 9005: ["FP32", 100.0], 9006: ["FP32", 0.0], 9007: ["FP32", 0.0],
}
# K-factor table, 20 points (2008 = 20, the number of points). Frequencies 1-12 at
# 2011..2033, K-factors 1-12 at 2035..2057, frequencies 13-20 at 2059..2073, K-factors 13-20
# at 2075..2089.
FREQS = [5, 10, 20, 40, 60, 80, 100, 150, 200, 250, 300, 400, 500, 600, 700, 800, 1000,
         1200, 1400, 1600]
for i, f in enumerate(FREQS):
    REGS[(2011 + 2 * i) if i < 12 else (2035 + 2 * i)] = ["FP32", float(f)]
    REGS[(2035 + 2 * i) if i < 12 else (2051 + 2 * i)] = ["FP32", 101.5 - 0.125 * i]

# Records as ReadLog (frmSettings.Logs.cs) decodes them: four FP32, big-endian: date YYMMDD,
# time HHMMSS, run time (s) shown as "Run Time", volume shown as "Flow Volume".
def record(t, run, vol):
    return struct.pack(">ffff", float(t.strftime("%y%m%d")), float(t.strftime("%H%M%S")), run, vol)

hour0 = now.replace(minute=0, second=0, microsecond=0)
HOURLY = {k: record(hour0 - datetime.timedelta(hours=23 - k), 3600.0 - 10 * k, 100.0 + 1.5 * k)
          for k in range(24)}
day0 = now.replace(hour=8, minute=0, second=0, microsecond=0)
DAILY = {k: record(day0 - datetime.timedelta(days=6 - k), 86400.0 - 100 * k, 2400.0 + 25 * k)
         for k in range(7)}
# Z table: row N (1-based, as btnUploadZTable_Click reads it) holds 9001 FP32 columns.
ZTABLE = {r: struct.pack(">ffff", *[0.99 - 0.01 * r - 0.005 * c for c in range(4)])
          for r in range(1, 4)}


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


def device_time():
    return datetime.datetime.now() + clock_offset


def encode(num):
    t, v = REGS[num]
    d = device_time()
    if 1200 <= num <= 1205:
        v = [d.year - 2000, d.month, d.day, d.hour, d.minute, d.second][num - 1200]
    elif num == 7003:
        v = float(d.strftime("%y%m%d"))
    elif num == 7004:
        v = float(d.strftime("%H%M%S"))
    if isinstance(v, bytes):
        return (v + bytes(WIDTH[t]))[:WIDTH[t]]
    if t in ("U16", "U32"):
        return struct.pack(FMT[t], int(v) & (0xFFFF if t == "U16" else 0xFFFFFFFF))
    return struct.pack(FMT[t], v)


def show(t, v):
    if isinstance(v, bytes):
        return "raw " + v.hex(" ")
    return format(v, ".7g" if t == "FP32" else ".15g") if t.startswith("FP") else str(v)


def read(addr, count):
    if addr in (700, 701):
        ring, recs = (HOURLY_RING, HOURLY) if addr == 700 else (DAILY_RING, DAILY)
        return recs.get(count, bytes(16)) if count <= ring else None
    if addr == 9006:
        return ZTABLE.get(count)
    if any(a not in REGS for a in range(addr, addr + count)):
        return None
    return b"".join(encode(a) for a in range(addr, addr + count))


def write(addr, count, data):
    global clock_offset
    if addr == 9006:
        ZTABLE[count] = data
        vals = struct.unpack(">%df" % (len(data) // 4), data[:len(data) // 4 * 4])
        return "row %d = %s" % (count, " ".join(format(v, ".7g") for v in vals))
    t = REGS[addr][0]
    v = struct.unpack(FMT[t], data)[0] if len(data) == WIDTH[t] else data
    REGS[addr][1] = v
    note = ""
    if 1200 <= addr <= 1205 and not isinstance(v, bytes):
        d = device_time()
        field = ["year", "month", "day", "hour", "minute", "second"][addr - 1200]
        try:
            d = d.replace(**{field: v + 2000 if addr == 1200 else v})
            clock_offset = d - datetime.datetime.now()
        except ValueError:
            note = " (invalid, clock kept)"
    elif addr == 1:
        REGS[7002][1] = REGS[7020][1] = -1.0
        note = " (event log cleared)"
    elif addr == 3:
        HOURLY.clear()
        REGS[7000][1] = REGS[7018][1] = -1.0
        note = " (hourly log cleared)"
    elif addr == 5:
        DAILY.clear()
        REGS[7001][1] = REGS[7019][1] = -1.0
        note = " (daily log cleared)"
    elif addr == 7:
        REGS[7005][1] = 0.0
        note = " (grand total cleared)"
    elif addr == 9007:
        note = " (Z table download ended, rows %s)" % sorted(ZTABLE)
    return "= " + show(t, v) + note


def serve(frame):
    addr, count = struct.unpack(">HH", frame[2:6])
    fc = frame[1]
    if fc == 3:
        data = read(addr, count)
        if data is None:
            print("READ %d x%d -> EXCEPTION 2" % (addr, count), flush=True)
            return bytes([1, 0x83, 2])
        print("READ %d x%d -> %s" % (addr, count, data.hex(" ")), flush=True)
        return bytes([1, 3, len(data)]) + data
    data = bytes(frame[7:-2])
    if addr not in REGS:
        print("WRITE %d x%d -> EXCEPTION 2" % (addr, count), flush=True)
        return bytes([1, 0x90, 2])
    print("WRITE %d %s" % (addr, write(addr, count, data)), flush=True)
    return bytes(frame[:6])


def main():
    parser = argparse.ArgumentParser(description="Flow computer stand-in on a pseudo-terminal")
    parser.add_argument("--link", default="/dev/ttyUSB90")
    link = parser.parse_args().link
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(link):
        os.unlink(link)
    os.makedirs(os.path.dirname(os.path.abspath(link)), exist_ok=True)
    os.symlink(os.ttyname(slave), link)

    def stop(signum, frame):
        if os.path.islink(link):
            os.unlink(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("LISTENING %s -> %s" % (link, os.ttyname(slave)), flush=True)
    buf = b""
    while True:
        if not select.select([master], [], [], 0.5)[0]:
            buf = b""  # a partial frame left alone this long is dropped
            continue
        buf += os.read(master, 1024)
        while len(buf) >= 2:
            if buf[1] not in (3, 16):
                print("DROP %s" % buf.hex(" "), flush=True)
                buf = b""
                break
            need = 8 if buf[1] == 3 else (9 + buf[6] if len(buf) >= 7 else 1 << 16)
            if len(buf) < need:
                break
            frame, buf = buf[:need], buf[need:]
            if crc16(frame[:-2]) != frame[-2:]:
                print("BAD CRC %s" % frame.hex(" "), flush=True)
                buf = b""
                break
            if frame[0] != 1:
                continue
            reply = serve(frame)
            os.write(master, reply + crc16(reply))


if __name__ == "__main__":
    main()
