#!/usr/bin/env python3
"""Stand-in for SQL Server: a small TDS server that runs each SQL batch in an in-memory SQLite
database. It speaks enough TDS for Mono's System.Data.SqlClient (prelogin without encryption,
login, SQL batches, result sets, row counts and errors). At start it loads the project's T-SQL
schema, translating only what SQLite lacks: IDENTITY columns, and text compared case-insensitively
as SQL Server's default collation does. Each start is a fresh database.

usage: sqlserver.py SCHEMA_FILE [PORT]
"""
import re
import socketserver
import sqlite3
import struct
import sys
import threading

PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
NVARCHAR, INTN = 0xE7, 0x26
DONE_ERROR, DONE_COUNT = 0x02, 0x10


def load_schema(path):
    db = sqlite3.connect(":memory:", check_same_thread=False, isolation_level=None)
    with open(path, encoding="utf-8") as f:
        script = f.read()
    script = re.sub(r"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", script, flags=re.I)
    script = re.sub(r"\b(N?VARCHAR\s*\(\s*\w+\s*\))", r"\1 COLLATE NOCASE", script, flags=re.I)
    for batch in re.split(r"^\s*GO\s*$", script, flags=re.I | re.M):
        if batch.strip():
            db.executescript(batch)
    return db


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def done(status, count):
    return struct.pack("<BHHQ", 0xFD, status, 0, count)


def error(message, number=50000):
    body = (struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("sqlserver-stub")
            + b_varchar("") + struct.pack("<i", 1))
    return bytes([0xAA]) + struct.pack("<H", len(body)) + body + done(DONE_ERROR, 0)


def result_set(names, rows):
    kinds = []
    for i in range(len(names)):
        values = [row[i] for row in rows if row[i] is not None]
        numeric = values and all(isinstance(v, int) for v in values)
        kinds.append(INTN if numeric else NVARCHAR)
    out = bytearray([0x81]) + struct.pack("<H", len(names))
    for name, kind in zip(names, kinds):
        out += struct.pack("<IH", 0, 0x0001)  # user type, flags: nullable
        out += bytes([INTN, 8]) if kind == INTN else bytes([NVARCHAR]) + struct.pack("<H", 8000) + COLLATION
        out += b_varchar(name)
    for row in rows:
        out.append(0xD1)
        for value, kind in zip(row, kinds):
            if kind == INTN:
                out += b"\x00" if value is None else b"\x08" + struct.pack("<q", value)
            elif value is None:
                out += b"\xff\xff"
            else:
                data = str(value).encode("utf-16-le")
                out += struct.pack("<H", len(data)) + data
    return bytes(out) + done(DONE_COUNT, len(rows))


def prelogin_answer():
    options = [(0x00, bytes([14, 0, 0, 0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"),
               (0x03, b"\x00" * 4), (0x04, b"\x00")]
    offset, table, data = len(options) * 5 + 1, b"", b""
    for token, value in options:
        table += struct.pack(">BHH", token, offset + len(data), len(value))
        data += value
    return table + b"\xff" + data


def login_answer():
    ack = struct.pack("<B", 1) + bytes([0x74, 0, 0, 4]) + b_varchar("sqlserver-stub") + bytes([14, 0, 0, 0])
    size = str(PACKET_SIZE)
    env = bytes([4]) + b_varchar(size) + b_varchar(size)
    return (bytes([0xAD]) + struct.pack("<H", len(ack)) + ack
            + bytes([0xE3]) + struct.pack("<H", len(env)) + env + done(0, 0))


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        payload = b""
        while True:
            header = self.read_exact(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            payload += self.read_exact(length - 8)
            if status & 0x01:
                return kind, payload

    def read_exact(self, n):
        data = b""
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload):
        step = PACKET_SIZE - 8
        chunks = [payload[i:i + step] for i in range(0, len(payload), step)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            status = 0x01 if number == len(chunks) else 0x00
            header = struct.pack(">BBHHBB", 0x04, status, len(chunk) + 8, 0, number % 256, 0)
            self.request.sendall(header + chunk)

    def handle(self):
        while True:
            kind, payload = self.read_message()
            if kind is None:
                return
            if kind == 0x12:
                self.send(prelogin_answer())
            elif kind == 0x10:
                self.send(login_answer())
            elif kind == 0x01:
                self.send(self.server.run(sql_text(payload)))
            elif kind == 0x06:
                self.send(done(0x20, 0))
            else:
                self.send(error("TDS message type 0x%02x is not supported" % kind))


def sql_text(payload):
    if len(payload) >= 4:
        headers = struct.unpack("<I", payload[:4])[0]
        if 4 <= headers <= len(payload):
            payload = payload[headers:]
    return payload.decode("utf-16-le")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True

    def __init__(self, port, db):
        super().__init__(("127.0.0.1", port), Handler)
        self.db, self.lock = db, threading.Lock()

    def run(self, sql):
        with self.lock:
            try:
                cursor = self.db.execute(sql)
                if cursor.description:
                    return result_set([c[0] for c in cursor.description], cursor.fetchall())
                return done(DONE_COUNT, max(cursor.rowcount, 0))
            except sqlite3.Error as ex:
                return error(str(ex))


if __name__ == "__main__":
    server = Server(int(sys.argv[2]) if len(sys.argv) > 2 else 1433, load_schema(sys.argv[1]))
    server.serve_forever()
