#!/usr/bin/env python3
# Stand-in for the program's servers (update server, archive server, cold-chain API), which
# cannot be reached here. Plain HTTP on 127.0.0.1, Python 3 standard library only.
"""Stand-in for the three servers the program talks to.

Start:  python3 server.py --data DIR [--port 8085] [--installer-version 1.0.1.0]
        [--installer-list auto|setup|fullsetup] [--program-version 1.0.0.0]
Prints "listening on http://127.0.0.1:PORT/" once it accepts requests (--port 0 picks a free port).

Paths (a prefix before them is allowed, so a base URL such as http://127.0.0.1:8085/upd/ works too):
  POST .../api/auth                  authorization; appended to DIR/auth.jsonl; answers 200 JSON.
  GET  .../api/files?type=app&...    the installers in DIR/pub/app/ as a JSON list of string-valued
                                     objects (List<Update.AppQuery>), highest version last.
  GET  .../pub/app/<name>            the bytes of DIR/pub/app/<name>, with Content-Length.
  POST .../cold-chain/save-list      body saved as DIR/received/NNNN-save-list.json; 200.
  POST .../cold-chain/report         multipart; each part saved as DIR/received/NNNN-report/<file name>; 200.
  POST any other path                the archive upload (settings hostName is the whole URL);
                                     body saved as DIR/received/NNNN-archive.json; 200.
Every request is also appended to DIR/requests.jsonl (method, path, Authorization header, what was stored).

--installer-version V writes DIR/pub/app/HumidityTemperatureSensorApp-V-win-x64.<setup|fullsetup>.exe,
a stand-in installer that installs nothing and writes "version=V / args=... / file=..." to
DIR/installer-ran.txt. With auto the list is the one the program runs: fullsetup when the first three
version parts differ from --program-version, else setup.
"""

import argparse
import datetime
import hashlib
import json
import os
import re
import shutil
import subprocess
import sys
import tempfile
import threading
import urllib.parse
from email import policy
from email.parser import BytesParser
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

# The program keeps only list items with exactly this description (Form1.SettingsAndUpdates.cs, backgroundCheckUpdate_RunWorkerCompleted).
DESCRIPTION = "Термогигрометр «Квант»"
APP_NAME = "HumidityTemperatureSensorApp"
# <app>-<version>-win-x64.setup.exe / .fullsetup.exe; the version is the dotted number between dashes.
NAME_RE = re.compile(r"^.+?-(\d+(?:\.\d+)*)-win-x(?:64|86)\..*(?:setup)\.exe$")

LOCK = threading.Lock()
DATA = "."


def now():
    return datetime.datetime.now(datetime.timezone.utc).strftime("%Y-%m-%dT%H:%M:%SZ")


def append_jsonl(name, record):
    with LOCK:
        with open(os.path.join(DATA, name), "a", encoding="utf-8") as f:
            f.write(json.dumps(record, ensure_ascii=False) + "\n")


def next_slot(kind, ext=""):
    """Create and return the next DIR/received/NNNN-<kind><ext> (a folder when ext is empty);
    the numbers go on across restarts."""
    received = os.path.join(DATA, "received")
    with LOCK:
        os.makedirs(received, exist_ok=True)
        numbers = [int(n[:4]) for n in os.listdir(received) if n[:4].isdigit()]
        path = os.path.join(received, "%04d-%s%s" % (max(numbers, default=0) + 1, kind, ext))
        if ext:
            open(path, "wb").close()
        else:
            os.makedirs(path)
        return path


def safe_name(name, fallback):
    name = os.path.basename((name or "").replace("\\", "/")).strip()
    name = re.sub(r"[\x00-\x1f/:*?\"<>|]", "_", name)
    return fallback if name in ("", ".", "..") else name


def installers():
    """The AppQuery list for the files in DIR/pub/app/, sorted so the highest version comes last
    (the program takes the version of the last matching item)."""
    folder = os.path.join(DATA, "pub", "app")
    items = []
    for name in sorted(os.listdir(folder)) if os.path.isdir(folder) else []:
        path = os.path.join(folder, name)
        m = NAME_RE.match(name)
        if not m or not os.path.isfile(path):
            continue
        with open(path, "rb") as f:
            data = f.read()
        mtime = datetime.datetime.fromtimestamp(os.path.getmtime(path), datetime.timezone.utc)
        items.append({
            "type": "app",
            "description": DESCRIPTION,
            "version": m.group(1),
            "name": name,
            "md5": hashlib.md5(data).hexdigest(),
            "lastModified": mtime.strftime("%Y-%m-%dT%H:%M:%SZ"),
            "contentLength": str(len(data)),
        })
    items.sort(key=lambda i: [int(p) for p in i["version"].split(".")])
    return items


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # so "Expect: 100-continue" from .NET is answered at once

    def read_body(self):
        if "chunked" in self.headers.get("Transfer-Encoding", "").lower():
            body = b""
            while True:
                size = int(self.rfile.readline().split(b";")[0].strip() or b"0", 16)
                if size == 0:
                    while self.rfile.readline() not in (b"\r\n", b"\n", b""):
                        pass
                    return body
                body += self.rfile.read(size)
                self.rfile.readline()
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def reply(self, status, body, ctype="application/json; charset=utf-8", extra=None):
        if isinstance(body, (dict, list)):
            body = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        for k, v in (extra or {}).items():
            self.send_header(k, v)
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def record(self, status, **what):
        append_jsonl("requests.jsonl", dict({
            "time": now(), "method": self.command, "path": self.path, "status": status,
            "authorization": self.headers.get("Authorization"),
            "contentType": self.headers.get("Content-Type"),
        }, **what))

    def do_GET(self):
        path = urllib.parse.urlsplit(self.path).path
        if path.endswith("/api/files"):
            self.reply(200, installers())
            self.record(200)
        elif "/pub/app/" in path:
            name = urllib.parse.unquote(path.rsplit("/pub/app/", 1)[1])
            file = os.path.join(DATA, "pub", "app", name)
            if name != safe_name(name, "") or not os.path.isfile(file):
                self.reply(404, {"error": "no such file"})
                self.record(404)
                return
            with open(file, "rb") as f:
                data = f.read()
            self.reply(200, data, "application/octet-stream",
                       {"Content-Disposition": "attachment; filename=\"%s\"" % name})
            self.record(200, sent=name, length=len(data))
        else:
            self.reply(404, {"error": "not found"})
            self.record(404)

    def do_POST(self):
        path = urllib.parse.urlsplit(self.path).path
        body = self.read_body()
        ctype = self.headers.get("Content-Type", "")
        if path.endswith("/api/auth"):
            try:
                sent = json.loads(body.decode("utf-8"))
            except ValueError:
                sent = body.decode("utf-8", "replace")
            append_jsonl("auth.jsonl", {"time": now(), "client": self.client_address[0], "body": sent})
            self.reply(200, {"status": "ok"})
            self.record(200)
        elif path.endswith("/cold-chain/report"):
            if not ctype.lower().startswith("multipart/"):
                self.reply(400, {"error": "multipart/form-data expected"})
                self.record(400)
                return
            msg = BytesParser(policy=policy.HTTP).parsebytes(
                b"Content-Type: " + ctype.encode("latin-1") + b"\r\n\r\n" + body)
            folder = next_slot("report")
            saved = []
            for i, part in enumerate(msg.iter_parts() if msg.is_multipart() else [], 1):
                name = safe_name(part.get_filename(), "part-%d" % i)
                if os.path.exists(os.path.join(folder, name)):
                    name = "%d-%s" % (i, name)
                data = part.get_payload(decode=True) or b""
                with open(os.path.join(folder, name), "wb") as f:
                    f.write(data)
                cd = part.get("Content-Disposition", "")
                m = re.search(r'(?:^|;)\s*name="?([^";]*)"?', cd)
                saved.append({"field": m.group(1) if m else None, "file": os.path.relpath(
                    os.path.join(folder, name), DATA), "length": len(data)})
            self.reply(200, {"status": "ok", "files": len(saved)})
            self.record(200, stored=saved)
        else:
            kind = "save-list" if path.endswith("/cold-chain/save-list") else "archive"
            file = next_slot(kind, ".json" if "json" in ctype.lower() else ".bin")
            with open(file, "wb") as f:
                f.write(body)
            self.reply(200, {"status": "ok"})
            self.record(200, stored=[{"file": os.path.relpath(file, DATA), "length": len(body)}])


MANAGED = """// Stand-in installer made by stubs/server/server.py (the update server cannot be reached here).
// It installs nothing; it only writes what it was started with to the trace file.
class StandInInstaller {{
    static void Main(string[] args) {{
        System.IO.File.WriteAllText(@"{trace}", "version={version}\\nargs=" + string.Join(" ", args)
            + "\\nfile=" + System.Reflection.Assembly.GetEntryAssembly().Location + "\\n");
    }}
}}
"""


def make_installer(version, which, program_version):
    if which == "auto":
        # Form1.ColdChainPage.cs runs a .fullsetup file when any of the first three version parts differ.
        which = "fullsetup" if version.split(".")[:3] != program_version.split(".")[:3] else "setup"
    folder = os.path.join(DATA, "pub", "app")
    os.makedirs(folder, exist_ok=True)
    path = os.path.join(folder, "%s-%s-win-x64.%s.exe" % (APP_NAME, version, which))
    trace = os.path.abspath(os.path.join(DATA, "installer-ran.txt"))
    # A tiny .NET exe built with mcs: Mono starts it through Process.Start even without the exec
    # bit, which the program's download drops.
    mcs = shutil.which("mcs")
    if not mcs:
        sys.exit("the stand-in installer needs mcs (Debian package mono-complete)")
    with tempfile.TemporaryDirectory() as tmp:
        src = os.path.join(tmp, "installer.cs")
        with open(src, "w", encoding="utf-8") as f:
            f.write(MANAGED.format(version=version, trace=trace.replace('"', '""')))
        subprocess.run([mcs, "-nologo", "-out:" + path, src], check=True)
    return path


def main():
    global DATA
    ap = argparse.ArgumentParser(description="Stand-in for the program's servers (none can be reached here).")
    ap.add_argument("--port", type=int, default=8085)
    ap.add_argument("--data", required=True, help="folder for pub/app/, received/, auth.jsonl, requests.jsonl")
    ap.add_argument("--installer-version", help="create one stand-in installer with this version, e.g. 1.0.1.0")
    ap.add_argument("--installer-list", choices=["auto", "setup", "fullsetup"], default="auto",
                    help="'.setup' or '.fullsetup' in its name; auto picks what the program runs")
    ap.add_argument("--program-version", default="1.0.0.0", help="the program's version, for --installer-list auto")
    args = ap.parse_args()
    DATA = os.path.abspath(args.data)
    os.makedirs(os.path.join(DATA, "pub", "app"), exist_ok=True)
    os.makedirs(os.path.join(DATA, "received"), exist_ok=True)
    if args.installer_version:
        print("installer " + make_installer(args.installer_version, args.installer_list, args.program_version), flush=True)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    print("listening on http://127.0.0.1:%d/ data %s" % (server.server_address[1], DATA), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
