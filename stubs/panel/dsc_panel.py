#!/usr/bin/env python3
"""Stand-in for the DSC panel and its serial interface module (IT-100 / PC4401), for runs and tests.

It plays the module on the far end of a pseudo-terminal pair; the program opens the other end as
its serial port. Python 3 standard library only.

    socat pty,raw,echo=0,link=/tmp/dsc-port pty,raw,echo=0,link=/tmp/dsc-panel &
    python3 stubs/panel/dsc_panel.py /tmp/dsc-panel [--log FILE] [options]

Frames are ASCII: 3-digit command, data, 2 uppercase hex digits of checksum (low byte of the sum of
the command and data bytes), CR LF. Every good frame received gets "500" + its command, then the
messages that follow from the state; a frame with a bad checksum or an unknown command gets "501".
A command that cannot be carried out gets 500 and then "502" + a 3-digit error (021 partition out of
range, 023 partition not armed, 024 not ready to arm, 026 code not required, 028 virtual keypad off,
029 invalid parameter). Frames sent together go out --gap seconds apart (default 0.05).

State: zones 1..--zones (all in partition 1; open / closed, bypassed), partitions 1..--partitions
(disarmed or armed with a mode digit, in alarm or not). A partition is ready when no open zone of
it is unbypassed. Commands from the program:
  000 poll, 096, 097          500 only
  001 status                  500001, then 609 zzz per open zone, 610 zzz per closed zone that a
                              command or stdin line has touched since start, 607 zzz per bypassed
                              zone, and per
                              partition p: 650p / 651p (ready / not ready), 652pm (armed, mode m) or
                              655p (disarmed), 654p (if in alarm)
  002 labels                  500002, 570 zzz + 32-character label per zone of the 001 list
  010 hhmmMMDDYY              500010 (+ 550 hhmmMMDDYY when time broadcast is on)
  020 p o                     500020, 900p; the output is "activated" after the 200 code
  030 / 031 / 032 p           500, then 652p0 / 652p1 / 652p2 (not ready: 502024). With quick arm
                              off (--no-quickarm, stdin "quickarm off") 900p first, arming after 200
  033 p cccccc                500033, 700p0001 + 652p0 (wrong code: 670p; not ready: 502024)
  040 p cccccc                500040, 750p0001, 655p, 650p/651p; clears the partition's alarm
                              (wrong code: 670p; neither armed nor in alarm: 502023)
  055 / 056 / 057 / 058 0|1   500; 058 turns the virtual keypad on or off (070 needs it on)
  060 1|2|3                   500060, 621 (fire) / 623 (ambulance, auxiliary) / 625 (panic)
  070 key                     500070 (keypad off: 502028)
  080 0..4                    500080 (baud rate is only recorded)
  095 t                       500095, 563t072068 (thermostat t, cool 72, heat 68)
  100 / 101 zzz               500, 607zzz / 608zzz, then 650p / 651p if the readiness of the
                              (disarmed) partition changed
  200 cccccc                  500200, then the command waiting for the code (wrong: 670p); none
                              waiting: 502026
Codes are 6 digits; any is accepted unless --code gives the valid one.

Lines on standard input change the state and report it as the panel would:
  open Z / close Z            609 / 610 zone, then 651 / 650 if the readiness of the (disarmed)
                              partition changed; opening a zone of an armed partition raises no alarm
  alarm P                     partition P in alarm: 654P (cleared by a disarm of P)
  zonealarm Z / zonerestore Z 601 / 602 (IT100: zone digits only; PC4401: partition digit + zone)
  duress                      620
  bad [DATA]                  sends DATA (default 609001) with a wrong checksum
  send DATA                   sends DATA (command + data) with a correct checksum
  quickarm on|off             whether 030/031/032 ask 900 for a code
  state                       prints the state on standard error
  quit                        ends the program (so does end of input with --quit-on-eof, and the
                              end of the pty pair)

Log (standard output, or --log FILE), one line per frame, flushed at once:
  RX <command+data>           good frame received (checksum and CR LF stripped), e.g. "RX 0301"
  RXBAD <text>                frame received with a bad checksum or no 3-digit command (raw text)
  TX <command+data>           frame sent
  TXBAD <text>                frame sent with a wrong checksum (stdin "bad"), checksum included
  # <text>                    a note (start, stdin errors)
"""
import argparse, os, select, sys, termios, time, tty
from collections import deque


def checksum(body):
    return "%02X" % (sum(body.encode("latin-1")) & 0xFF)


class Refused(Exception):
    """A command refused with a 502 error code (raised where a partition digit is invalid)."""


class Panel:
    def __init__(self, fd, log, args):
        self.fd, self.log, self.args = fd, log, args
        self.quickarm = not args.no_quickarm
        self.zones = {}                      # zone -> {"open", "bypass", "part"}, only those touched
        self.parts = {p: {"armed": None, "alarm": False} for p in range(1, args.partitions + 1)}
        self.flags = {"055": "0", "056": "0", "057": "0", "058": "0", "080": "0"}
        self.pending = None                  # (command, partition, data) waiting for a 200 code
        self.out, self.next_send = deque(), 0.0

    # ---- output ------------------------------------------------------------------------------
    def note(self, text):
        self.log.write(text + "\n")
        self.log.flush()

    def send(self, body, bad=False):
        cs = checksum(body)
        if bad:
            cs = "%02X" % ((int(cs, 16) + 1) & 0xFF)
        frame = (body + cs + "\r\n").encode("ascii")
        self.note(("TXBAD %s%s" % (body, cs)) if bad else ("TX " + body))
        self.out.append(frame)

    def flush_out(self):
        while self.out and time.monotonic() >= self.next_send:
            try:
                os.write(self.fd, self.out[0])
                self.out.popleft()
            except OSError:                  # pty full or other end away: try again later
                pass
            self.next_send = time.monotonic() + self.args.gap

    # ---- state -------------------------------------------------------------------------------
    def zone(self, z):
        return self.zones.setdefault(z, {"open": False, "bypass": False, "part": 1})

    def ready(self, p):
        return not any(s["open"] and not s["bypass"] for s in self.zones.values() if s["part"] == p)

    def report_ready(self, p):
        self.send(("650%d" if self.ready(p) else "651%d") % p)

    def zone_change(self, z, **change):
        s = self.zone(z)
        before = self.ready(s["part"])
        s.update(change)
        return s["part"], before != self.ready(s["part"])   # partition, readiness changed

    def status(self):
        for z, s in sorted(self.zones.items()):
            self.send("%s%03d" % ("609" if s["open"] else "610", z))
        for z, s in sorted(self.zones.items()):
            if s["bypass"]:
                self.send("607%03d" % z)
        for p, st in self.parts.items():
            self.report_ready(p)
            self.send("652%d%d" % (p, st["armed"]) if st["armed"] is not None else "655%d" % p)
            if st["alarm"]:
                self.send("654%d" % p)

    # ---- commands from the program -----------------------------------------------------------
    def receive(self, raw):
        text = raw.decode("latin-1")
        body, cs = text[:-2], text[-2:]
        if len(text) < 5 or not body[:3].isdigit() or checksum(body) != cs:
            self.note("RXBAD " + text)
            self.send("501")
            return
        self.note("RX " + body)
        cmd, data = body[:3], body[3:]
        handler = getattr(self, "cmd_" + cmd, None)
        if handler is None:
            self.send("501")
            return
        self.send("500" + cmd)
        err = handler(data)
        if err:
            self.send("502" + err)

    def partition(self, digit):
        if not (len(digit) == 1 and digit.isdigit() and int(digit) in self.parts):
            raise Refused("021")
        return int(digit)

    def code_ok(self, code):
        return len(code) == 6 and code.isdigit() and self.args.code in (None, code)

    def cmd_000(self, data): pass
    def cmd_096(self, data): pass
    def cmd_097(self, data): pass

    def cmd_001(self, data):
        self.status()

    def cmd_002(self, data):
        for z in sorted(self.zones):
            self.send("570%03d%-32s" % (z, "Zone %d" % z))

    def cmd_010(self, data):
        if len(data) != 10 or not data.isdigit():
            return "029"
        if self.flags["056"] == "1":
            self.send("550" + data)

    def cmd_020(self, data):
        p = self.partition(data[:1])
        if len(data) != 2 or data[1] not in "1234":
            return "029"
        self.ask_code("020", p, data)

    def arm(self, cmd, data, code=None):
        p = self.partition(data[:1])
        if not self.ready(p):
            return "024"
        if code is None and cmd != "033" and not self.quickarm:
            return self.ask_code(cmd, p, data)
        if code is not None:
            self.send("700%d0001" % p)
        self.parts[p]["armed"] = {"030": 0, "031": 1, "032": 2, "033": 0}[cmd]
        self.send("652%d%d" % (p, self.parts[p]["armed"]))

    def cmd_030(self, data): return self.arm("030", data)
    def cmd_031(self, data): return self.arm("031", data)
    def cmd_032(self, data): return self.arm("032", data)

    def cmd_033(self, data):
        p = self.partition(data[:1])
        if not self.code_ok(data[1:]):
            return self.send("670%d" % p)
        return self.arm("033", data, code=data[1:])

    def cmd_040(self, data):
        p = self.partition(data[:1])
        if not self.code_ok(data[1:]):
            return self.send("670%d" % p)
        st = self.parts[p]
        if st["armed"] is None and not st["alarm"]:
            return "023"
        st["armed"], st["alarm"] = None, False
        self.send("750%d0001" % p)
        self.send("655%d" % p)
        self.report_ready(p)

    def flag(self, cmd, data, allowed="01"):
        if len(data) != 1 or data not in allowed:
            return "029"
        self.flags[cmd] = data

    def cmd_055(self, data): return self.flag("055", data)
    def cmd_056(self, data): return self.flag("056", data)
    def cmd_057(self, data): return self.flag("057", data)
    def cmd_058(self, data): return self.flag("058", data)
    def cmd_080(self, data): return self.flag("080", data, "01234")

    def cmd_060(self, data):
        if len(data) != 1 or data not in "123":
            return "029"
        self.send({"1": "621", "2": "623", "3": "625"}[data])

    def cmd_070(self, data):
        if self.flags["058"] != "1":
            return "028"

    def cmd_095(self, data):
        if len(data) != 1 or data not in "1234":
            return "029"
        self.send("563%s072068" % data)

    def bypass(self, data, on):
        if len(data) != 3 or not data.isdigit() or not 1 <= int(data) <= self.args.zones:
            return "029"
        p, changed = self.zone_change(int(data), bypass=on)
        self.send(("607" if on else "608") + data)
        if changed and self.parts[p]["armed"] is None:
            self.report_ready(p)

    def cmd_100(self, data): return self.bypass(data, True)
    def cmd_101(self, data): return self.bypass(data, False)

    def ask_code(self, cmd, p, data):
        self.pending = (cmd, p, data)
        self.send("900%d" % p)

    def cmd_200(self, data):
        if self.pending is None:
            return "026"
        cmd, p, pdata = self.pending
        self.pending = None
        if not self.code_ok(data):
            return self.send("670%d" % p)
        if cmd != "020":                      # an arm command waiting for its code
            return self.arm(cmd, pdata, code=data)

    # ---- lines from standard input -----------------------------------------------------------
    def console(self, line):
        words = line.split()
        if not words:
            return True
        verb, rest = words[0].lower(), words[1:]
        try:
            n = int(rest[0]) if rest and rest[0].isdigit() else None
            if verb in ("open", "close") and n and 1 <= n <= self.args.zones:
                p, changed = self.zone_change(n, open=(verb == "open"))
                self.send("%s%03d" % ("609" if verb == "open" else "610", n))
                if changed and self.parts[p]["armed"] is None:
                    self.report_ready(p)
            elif verb == "alarm" and n in self.parts:
                self.parts[n]["alarm"] = True
                self.send("654%d" % n)
            elif verb in ("zonealarm", "zonerestore") and n and 1 <= n <= self.args.zones:
                code = "601" if verb == "zonealarm" else "602"
                prefix = "" if self.args.module == "IT100" else str(self.zone(n)["part"])
                self.send("%s%s%03d" % (code, prefix, n))
            elif verb == "duress":
                self.send("620")
            elif verb == "bad":
                self.send(rest[0] if rest else "609001", bad=True)
            elif verb == "send" and rest:
                self.send(rest[0])
            elif verb == "quickarm" and rest and rest[0] in ("on", "off"):
                self.quickarm = rest[0] == "on"
            elif verb == "state":
                sys.stderr.write("zones %s\npartitions %s\nflags %s quickarm %s pending %s\n" % (
                    self.zones, self.parts, self.flags, self.quickarm, self.pending))
            elif verb == "quit":
                return False
            else:
                self.note("# not understood: " + line.strip())
        except (ValueError, UnicodeEncodeError):
            self.note("# not understood: " + line.strip())
        return True


def main():
    ap = argparse.ArgumentParser(description="Stand-in for a DSC panel's serial interface module.")
    ap.add_argument("port", help="the stand-in's end of the pty pair, e.g. /tmp/dsc-panel")
    ap.add_argument("--log", help="write the frame log to this file instead of standard output")
    ap.add_argument("--zones", type=int, default=64, help="number of zones (default 64)")
    ap.add_argument("--partitions", type=int, default=1, help="partitions reported (default 1)")
    ap.add_argument("--module", choices=("IT100", "PC4401"), default="IT100",
                    help="zone alarm layout of 601/602 (default IT100)")
    ap.add_argument("--code", help="the only user code accepted (6 digits; default: any)")
    ap.add_argument("--no-quickarm", action="store_true", help="030/031/032 ask 900 for a code")
    ap.add_argument("--gap", type=float, default=0.05, help="seconds between frames sent")
    ap.add_argument("--quit-on-eof", action="store_true", help="end when standard input ends")
    args = ap.parse_args()

    fd = os.open(args.port, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
    try:
        tty.setraw(fd)
    except termios.error:
        pass
    log = open(args.log, "a", buffering=1) if args.log else sys.stdout
    panel = Panel(fd, log, args)
    panel.note("# dsc_panel listening on %s" % args.port)
    inbuf, linebuf, stdin_fd, stdin_open = b"", b"", sys.stdin.fileno(), True
    while True:
        watch = [fd] + ([stdin_fd] if stdin_open else [])
        timeout = max(0.0, panel.next_send - time.monotonic()) if panel.out else None
        readable, _, _ = select.select(watch, [], [], timeout)
        if fd in readable:
            try:
                chunk = os.read(fd, 4096)
            except OSError:                  # EIO: the pair is gone (socat ended)
                chunk = b""
            if not chunk:
                panel.note("# %s closed" % args.port)
                break
            inbuf += chunk
            while b"\r\n" in inbuf:
                frame, inbuf = inbuf.split(b"\r\n", 1)
                if frame:
                    try:
                        panel.receive(frame)
                    except Refused as e:
                        panel.send("502" + str(e))
        if stdin_fd in readable:
            chunk = os.read(stdin_fd, 4096)
            *lines, linebuf = (linebuf + chunk).split(b"\n")
            if not chunk:                    # end of input: take the last unfinished line too
                stdin_open, lines = False, lines + [linebuf]
            if not all(panel.console(line.decode("utf-8", "replace")) for line in lines):
                break
            if not stdin_open and args.quit_on_eof:
                break
        panel.flush_out()
    end = time.monotonic() + 2
    while panel.out and time.monotonic() < end:   # let the last answers go out
        time.sleep(args.gap)
        panel.flush_out()


if __name__ == "__main__":
    main()
