#!/usr/bin/env python3
"""Stand-in for the weighing scale: a pseudo-terminal whose slave end is linked at a port name that
SerialPort.GetPortNames() lists on Linux. Each control character it receives is answered with one
reading: STX, "PESO <weight> kg", CR, ETX. A number written on standard input is the new weight,
echoed once set. With --sysfs DIR it lays out its USB device (VID 0483, PID 5740) under DIR, as
sysfs shows it, for the System.Management stand-in. Ctrl-C or SIGTERM hangs up the port and removes
the link and the device, as an unplugged scale leaves the port list.

Usage: python3 stubs/scale.py [--port /dev/ttyACM0] [--char P] [--sysfs DIR] [weight]
"""
import argparse
import fcntl
import os
import select
import shutil
import signal
import sys
import tty

parser = argparse.ArgumentParser()
parser.add_argument("weight", nargs="?", type=float, default=0.0)
parser.add_argument("--port", default="/dev/ttyACM0")
parser.add_argument("--char", default="P")
parser.add_argument("--sysfs")
args = parser.parse_args()

master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(args.port):
    os.remove(args.port)
os.symlink(os.ttyname(slave), args.port)

name = os.path.basename(args.port)
device = None
if args.sysfs:
    device = os.path.join(os.path.abspath(args.sysfs), "devices", "usb1", name)
    os.makedirs(os.path.join(device, "1-1:1.0"), exist_ok=True)
    for key, value in (("idVendor", "0483"), ("idProduct", "5740"), ("serial", name)):
        with open(os.path.join(device, key), "w") as f:
            f.write(value + "\n")
    tty_dir = os.path.join(args.sysfs, "class", "tty", name)
    os.makedirs(tty_dir, exist_ok=True)
    link = os.path.join(tty_dir, "device")
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.path.join(device, "1-1:1.0"), link)


def stop(*_):
    # Hung up first, as the driver of an unplugged USB device hangs up its tty: a reader of the
    # port then reads the end of the stream.
    fcntl.ioctl(slave, 0x5437)  # TIOCVHANGUP
    os.remove(args.port)
    if device:
        shutil.rmtree(device)
        shutil.rmtree(os.path.join(args.sysfs, "class", "tty", name))
    sys.exit(0)


signal.signal(signal.SIGTERM, stop)
signal.signal(signal.SIGINT, stop)
print("scale on %s (%s), weight %.2f" % (args.port, os.ttyname(slave), args.weight), flush=True)

weight = args.weight
inputs = [master, sys.stdin]
while True:
    for ready in select.select(inputs, [], [])[0]:
        if ready is sys.stdin:
            line = sys.stdin.readline()
            if not line:
                inputs.remove(sys.stdin)
            elif line.strip():
                weight = float(line)
                print("weight %.2f" % weight, flush=True)
        else:
            for byte in os.read(master, 1024):
                if chr(byte) == args.char:
                    os.write(master, b"\x02PESO %.2f kg\r\x03" % weight)
