#!/usr/bin/env python3
"""Stand-in for a game server's BattlEye RCon interface (the game server can't be had here).

Usage: battleye_server.py PORT PASSWORD [PLAYERS_FILE] [PART_SIZE]

Listens on UDP 127.0.0.1:PORT and speaks the BattlEye RCon protocol: login, commands with
sequence numbers (answers longer than PART_SIZE bytes come in several packets), server messages
that the client acknowledges. It keeps players (read from PLAYERS_FILE: IP:port GUID name),
bans and the logged-in admins, answers players, bans and admins, and takes kick, ban, addBan,
writeBans and say. Each line typed on standard input is sent to the admins as a server message;
a line "+IP:PORT GUID NAME" lets that player connect.
"""
import os, socket, sys, threading, time, zlib

port, password = int(sys.argv[1]), sys.argv[2]
players_file = sys.argv[3] if len(sys.argv) > 3 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "players.txt")
part_size = int(sys.argv[4]) if len(sys.argv) > 4 else 512

players = {}    # number -> (ip:port, guid, name)
bans = []       # [target, expiry time or None, reason]
admins = {}     # address -> [number, next sequence byte]
next_player = 0
lock = threading.Lock()
sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
sock.bind(("127.0.0.1", port))


def log(text):
    print(text, flush=True)


def packet(payload):
    return b"BE" + zlib.crc32(b"\xff" + payload).to_bytes(4, "little") + b"\xff" + payload


def broadcast(message):
    with lock:
        for address, admin in admins.items():
            sock.sendto(packet(b"\x02" + bytes([admin[1]]) + message.encode()), address)
            admin[1] = (admin[1] + 1) % 256


def connect_player(endpoint, guid, name):
    global next_player
    with lock:
        number = next_player
        next_player += 1
        players[number] = (endpoint, guid, name)
    return number


def remove_player(number):
    with lock:
        player = players.pop(number, None)
    if player:
        broadcast("Player #%d %s disconnected" % (number, player[2]))
    return player


def minutes_left(expiry):
    if expiry is None:
        return "perm"
    left = int((expiry - time.time() + 59) // 60)
    return str(left) if left > 0 else "-"


def answer_players():
    lines = ["Players on server:", "[#] [IP Address]:[Port] [Ping] [GUID] [Name]", "-" * 50]
    for number, (endpoint, guid, name) in sorted(players.items()):
        lines.append("%-3d %-18s %-4d %s(OK) %s" % (number, endpoint, 31 + number, guid, name))
    lines.append("(%d players in total)" % len(players))
    return "\n".join(lines)


def answer_bans():
    guid_bans = [b for b in bans if len(b[0]) == 32]
    ip_bans = [b for b in bans if len(b[0]) != 32]
    lines = ["GUID Bans:", "[#] [GUID] [Minutes left] [Reason]", "-" * 40]
    number = 0
    for target, expiry, reason in guid_bans:
        lines.append("%-3d %s %s %s" % (number, target, minutes_left(expiry), reason))
        number += 1
    lines += ["", "IP Bans:", "[#] [IP Address] [Minutes left] [Reason]", "-" * 46]
    for target, expiry, reason in ip_bans:
        lines.append("%-3d %s %s %s" % (number, target, minutes_left(expiry), reason))
        number += 1
    return "\n".join(lines)


def add_ban(target, minutes, reason):
    expiry = None if int(minutes) == 0 else time.time() + 60 * int(minutes)
    bans.append([target, expiry, reason])
    log("ban %s %s %s" % (target, minutes_left(expiry), reason))


def command(address, text):
    words = text.split(" ")
    name = words[0].lower()
    if name == "players":
        return answer_players()
    if name == "bans":
        return answer_bans()
    if name == "admins":
        lines = ["Connected RCon admins:", "[#] [IP Address]:[Port]", "-" * 29]
        lines += ["%d %s:%d" % (admin[0], a[0], a[1]) for a, admin in sorted(admins.items(), key=lambda i: i[1][0])]
        return "\n".join(lines)
    if name == "say" and len(words) > 2:
        broadcast("RCon admin #%d: (Global) %s" % (admins[address][0], " ".join(words[2:])))
        return ""
    if name == "kick" and len(words) > 1:
        player = remove_player(int(words[1]))
        log("kick %s %s" % (words[1], " ".join(words[2:])) if player else "kick: no player #" + words[1])
        return ""
    if name == "ban" and len(words) > 2:
        player = players.get(int(words[1]))
        if player:
            add_ban(player[1], words[2], " ".join(words[3:]))
            remove_player(int(words[1]))
        return ""
    if name == "addban" and len(words) > 2:
        add_ban(words[1], words[2], " ".join(words[3:]))
        return ""
    if name == "writebans":
        log("writeBans: %d bans written" % len(bans))
        return ""
    return "Unknown command"


def reply(address, sequence, text):
    data = text.encode()
    parts = [data[i:i + part_size] for i in range(0, len(data), part_size)] or [b""]
    if len(parts) == 1:
        sock.sendto(packet(b"\x01" + bytes([sequence]) + data), address)
        return
    for index, part in enumerate(parts):
        sock.sendto(packet(b"\x01" + bytes([sequence, 0, len(parts), index]) + part), address)


def serve():
    while True:
        data, address = sock.recvfrom(4096)
        if len(data) < 8 or data[:2] != b"BE" or data[6] != 0xFF or zlib.crc32(data[6:]).to_bytes(4, "little") != data[2:6]:
            continue
        kind, payload = data[7], data[8:]
        if kind == 0x00:
            ok = payload.decode(errors="replace") == password
            if ok:
                with lock:
                    number = max([a[0] for a in admins.values()] + [-1]) + 1
                    admins[address] = [number, 0]
            sock.sendto(packet(b"\x00" + (b"\x01" if ok else b"\x00")), address)
            log("login %s:%d %s" % (address[0], address[1], "ok" if ok else "refused"))
            if ok:
                broadcast("RCon admin #%d (%s:%d) logged in" % (number, address[0], address[1]))
        elif address not in admins:
            continue
        elif kind == 0x02 and payload:
            log("ack %d" % payload[0])
        elif kind == 0x01 and payload:
            text = payload[1:].decode(errors="replace")
            if text:
                log("command: " + text)
            reply(address, payload[0], command(address, text) if text else "")


for line in open(players_file):
    fields = line.split(None, 2)
    if len(fields) == 3 and not line.startswith("#"):
        connect_player(fields[0], fields[1], fields[2].strip())

threading.Thread(target=serve, daemon=True).start()
log("BattlEye RCon stand-in on udp 127.0.0.1:%d" % port)
for line in sys.stdin:
    line = line.rstrip("\n")
    if line.startswith("+"):
        fields = line[1:].split(None, 2)
        number = connect_player(fields[0], fields[1], fields[2])
        broadcast("Player #%d %s (%s) connected" % (number, fields[2], fields[0]))
    elif line:
        broadcast(line)
while True:
    time.sleep(3600)
