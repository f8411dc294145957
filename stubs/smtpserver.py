#!/usr/bin/env python3
"""Stand-in for the SMTP server: accepts EHLO/HELO, AUTH (any credentials), MAIL, RCPT, DATA,
RSET, NOOP and QUIT on 127.0.0.1, and writes each message as an .eml file into a folder.

usage: smtpserver.py MAIL_DIR [PORT]
"""
import os
import socketserver
import sys
import time


class Handler(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode("ascii"))

    def handle(self):
        self.reply("220 localhost SMTP stand-in")
        sender, recipients = None, []
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode("utf-8", "replace").strip()
            verb = command.split(" ", 1)[0].upper()
            if verb in ("EHLO", "HELO"):
                self.reply("250-localhost" if verb == "EHLO" else "250 localhost")
                if verb == "EHLO":
                    self.reply("250 AUTH PLAIN LOGIN")
            elif verb == "AUTH":
                self.authenticate(command.split()[1:])
            elif verb == "MAIL":
                sender, recipients = command[10:].strip(), []
                self.reply("250 OK")
            elif verb == "RCPT":
                recipients.append(command[8:].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                self.save(sender, recipients, self.read_data())
                self.reply("250 OK: queued")
            elif verb in ("RSET", "NOOP"):
                if verb == "RSET":
                    sender, recipients = None, []
                self.reply("250 OK")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")

    def authenticate(self, args):
        mechanism = args[0].upper() if args else ""
        if mechanism == "LOGIN":
            prompts = ["334 UGFzc3dvcmQ6"] if len(args) > 1 else ["334 VXNlcm5hbWU6", "334 UGFzc3dvcmQ6"]
            for prompt in prompts:
                self.reply(prompt)
                self.rfile.readline()
        elif mechanism == "PLAIN" and len(args) == 1:
            self.reply("334 ")
            self.rfile.readline()
        self.reply("235 Authentication successful")

    def read_data(self):
        lines = []
        while True:
            line = self.rfile.readline()
            if not line or line.rstrip(b"\r\n") == b".":
                return b"".join(lines)
            lines.append(line[1:] if line.startswith(b"..") else line)

    def save(self, sender, recipients, data):
        name = "%d-%d.eml" % (time.time() * 1000000, os.getpid())
        envelope = "X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n" % (sender, ", ".join(recipients))
        with open(os.path.join(self.server.folder, name), "wb") as f:
            f.write(envelope.encode("utf-8") + data)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    server = Server(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 2525), Handler)
    server.folder = sys.argv[1]
    os.makedirs(server.folder, exist_ok=True)
    server.serve_forever()
