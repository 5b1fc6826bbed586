#!/usr/bin/env python3
"""Stand-in for a TeamSpeak 3 server's ServerQuery interface (the TS3 server can't be had here).

Usage: ts3_server.py PORT USER PASSWORD [UID=NICKNAME ...]

Listens on TCP 127.0.0.1:PORT with one query login, one virtual server (sid=1) and the known
clients given as UID=NICKNAME (client ids 1, 2, ...). It answers login, use, clientgetids and
sendtextmessage, and prints each text message it receives as "message to NICKNAME: TEXT".
"""
import socketserver, sys

port, user, password = int(sys.argv[1]), sys.argv[2], sys.argv[3]
clients = [arg.rsplit("=", 1) for arg in sys.argv[4:]]
PAIRS = [("\\", "\\\\"), ("/", "\\/"), (" ", "\\s"), ("|", "\\p"), ("\n", "\\n")]


def escape(text):
    for plain, escaped in PAIRS:
        text = text.replace(plain, escaped)
    return text


def unescape(text):
    out, i = [], 0
    while i < len(text):
        if text[i] == "\\" and i + 1 < len(text):
            i += 1
            out.append({"s": " ", "p": "|", "n": "\n"}.get(text[i], text[i]))
        else:
            out.append(text[i])
        i += 1
    return "".join(out)


class Query(socketserver.StreamRequestHandler):
    def send(self, line):
        self.wfile.write((line + "\n\r").encode())

    def error(self, number, message):
        self.send("error id=%d msg=%s" % (number, escape(message)))

    def handle(self):
        self.send("TS3")
        self.send("Welcome to the TeamSpeak 3 ServerQuery stand-in.")
        logged_in = selected = False
        for raw in self.rfile:
            words = raw.decode().strip().split(" ")
            args = dict(w.split("=", 1) for w in words[1:] if "=" in w)
            name = words[0]
            if name == "login":
                logged_in = args.get("client_login_name") == escape(user) and args.get("client_login_password") == escape(password)
                self.error(0, "ok") if logged_in else self.error(520, "invalid loginname or password")
            elif name == "quit":
                return
            elif not logged_in:
                self.error(518, "not logged in")
            elif name == "use":
                selected = args.get("sid") == "1"
                self.error(0, "ok") if selected else self.error(1024, "invalid serverID")
            elif not selected:
                self.error(1024, "invalid serverID")
            elif name == "clientgetids":
                found = [(i + 1, c) for i, c in enumerate(clients) if escape(c[0]) == args.get("cluid")]
                if found:
                    clid, (uid, nickname) = found[0]
                    self.send("cluid=%s clid=%d name=%s" % (escape(uid), clid, escape(nickname)))
                    self.error(0, "ok")
                else:
                    self.error(1281, "database empty result set")
            elif name == "sendtextmessage":
                clid = int(args.get("target", "0"))
                if args.get("targetmode") == "1" and 0 < clid <= len(clients):
                    print("message to %s: %s" % (clients[clid - 1][1], unescape(args.get("msg", ""))), flush=True)
                    self.error(0, "ok")
                else:
                    self.error(512, "invalid clientID")
            else:
                self.error(256, "command not found")


socketserver.ThreadingTCPServer.allow_reuse_address = True
server = socketserver.ThreadingTCPServer(("127.0.0.1", port), Query)
print("TS3 ServerQuery stand-in on tcp 127.0.0.1:%d" % port, flush=True)
server.serve_forever()
