#!/usr/bin/env python3
"""panel.py - stand-in for the hardware panel on this Linux machine, written for
this program (Project5). It serves a pseudo-terminal at LINK (a symlink to the
pty slave, for COMn=LINK), prints each line the program sends to stdout, and
sends the program each line of --send FILE and of its stdin.

usage: python3 panel.py LINK [--send FILE]
"""
import argparse
import errno
import os
import select
import signal
import sys
import time
import tty


def log(msg):
    print("panel: " + msg, file=sys.stderr, flush=True)


def main():
    ap = argparse.ArgumentParser(description="pseudo-terminal stand-in for the panel")
    ap.add_argument("link", help="symlink to create, pointing at the pty slave")
    ap.add_argument("--send", metavar="FILE", help="lines to send to the program at start")
    args = ap.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    slave_path = os.ttyname(slave)  # keep `slave` open: master never sees EIO
    if os.path.lexists(args.link):
        os.unlink(args.link)
    os.symlink(slave_path, args.link)
    log("%s -> %s" % (args.link, slave_path))

    def cleanup(*_):
        try:
            if os.path.islink(args.link) and os.readlink(args.link) == slave_path:
                os.unlink(args.link)
        except OSError:
            pass

    def on_signal(signum, _frame):
        cleanup()
        sys.exit(128 + signum)

    signal.signal(signal.SIGTERM, on_signal)
    signal.signal(signal.SIGINT, on_signal)

    out = b""
    if args.send:
        with open(args.send, "rb") as f:
            for line in f.read().splitlines():
                out += line + b"\n"
    inbuf = b""  # from the program, up to the next newline
    typed = b""  # from stdin, up to the next newline
    stdin = sys.stdin.fileno()
    stdin_open = True
    try:
        while True:
            rfds = [master] + ([stdin] if stdin_open else [])
            wfds = [master] if out else []
            r, w, _ = select.select(rfds, wfds, [], 1.0)
            if master in r:
                try:
                    data = os.read(master, 4096)
                except OSError as e:
                    if e.errno != errno.EIO:
                        raise
                    data = b""
                if not data:
                    time.sleep(0.05)
                inbuf += data
                while b"\n" in inbuf:
                    line, inbuf = inbuf.split(b"\n", 1)
                    sys.stdout.write(line.rstrip(b"\r").decode("utf-8", "replace") + "\n")
                    sys.stdout.flush()
            if master in w:
                try:
                    out = out[os.write(master, out):]
                except OSError as e:
                    if e.errno not in (errno.EIO, errno.EAGAIN):
                        raise
                    time.sleep(0.05)
            if stdin_open and stdin in r:
                data = os.read(stdin, 4096)
                if not data:
                    stdin_open = False  # keep serving the program until killed
                    if typed:
                        out, typed = out + typed + b"\n", b""
                typed += data
                while b"\n" in typed:
                    line, typed = typed.split(b"\n", 1)
                    out += line.rstrip(b"\r") + b"\n"
    finally:
        cleanup()


if __name__ == "__main__":
    main()
