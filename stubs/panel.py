#!/usr/bin/env python3
"""panel.py - stand-in for the hardware panel on this Linux machine, written for this program.
It serves a pseudo-terminal at LINK (a symlink to it, for COMn=LINK), prints each line the
program sends, and sends the program each line of its stdin.

usage: python3 panel.py LINK
"""
import os
import select
import signal
import sys
import tty


def main():
    link = sys.argv[1]
    master, slave = os.openpty()
    tty.setraw(slave)  # slave stays open, so reads on master never fail
    if os.path.lexists(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    received, out = b"", b""
    inputs = [master, sys.stdin.fileno()]
    try:
        while True:
            ready = select.select(inputs, [master] if out else [], [], 1.0)
            if master in ready[0]:
                received += os.read(master, 4096)
                *lines, received = received.split(b"\n")
                for line in lines:
                    print(line.rstrip(b"\r").decode("utf-8", "replace"), flush=True)
            if master in ready[1]:
                out = out[os.write(master, out):]
            if sys.stdin.fileno() in ready[0]:
                data = os.read(sys.stdin.fileno(), 4096)
                out += data
                if not data:
                    inputs.remove(sys.stdin.fileno())  # serve the program until stopped
    finally:
        os.unlink(link)


if __name__ == "__main__":
    main()
