#!/usr/bin/env python3
"""Stand-in for a CNC machine, for trying the program without one.

It plays the machine on a pseudo-terminal (--pty PATH: the machine's PortName is PATH) or on a
TCP port of 127.0.0.1 (--tcp PORT: the machine's ServerIp is 127.0.0.1, BaudRate 0, ServerPort
PORT). Whatever the program sends is appended to the --receive file. Commands, one a line on
standard input:
  send FILE      sends the file's bytes, as a machine sends a program
  request NAME   sends a program request: the --key text, NAME and CR LF
  xon            sends XON (0x11), as a machine that is ready to receive
It prints "ready" once the program may connect, and "done" after each command.
"""
import argparse, os, select, socket, sys, tty


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    link = parser.add_mutually_exclusive_group(required=True)
    link.add_argument("--pty", help="path of the link the program opens as its serial port")
    link.add_argument("--tcp", type=int, help="port on 127.0.0.1 the program connects to")
    parser.add_argument("--receive", required=True, help="file that takes what the program sends")
    parser.add_argument("--key", default="LOAD", help="the machine's RemoRequestKey")
    options = parser.parse_args()

    listener = None
    if options.pty:
        master, slave = os.openpty()
        tty.setraw(slave)
        if os.path.lexists(options.pty):
            os.remove(options.pty)
        os.symlink(os.ttyname(slave), options.pty)
        line = master
    else:
        listener = socket.create_server(("127.0.0.1", options.tcp))
        line = None
    received = open(options.receive, "ab")
    print("ready", flush=True)

    def write(data):
        if line is None:
            return
        if listener:
            line.sendall(data)
        else:
            os.write(line, data)

    while True:
        watched = [sys.stdin] + ([line] if line is not None else []) + ([listener] if listener else [])
        for source in select.select(watched, [], [])[0]:
            if source is listener:
                if line is not None:
                    line.close()
                line = listener.accept()[0]
            elif source is sys.stdin:
                command = sys.stdin.readline()
                if not command:
                    return
                word, _, argument = command.strip().partition(" ")
                if word == "send":
                    with open(argument, "rb") as program:
                        write(program.read())
                elif word == "request":
                    write((options.key + argument + "\r\n").encode("cp850"))
                elif word == "xon":
                    write(b"\x11")
                print("done", flush=True)
            else:
                data = line.recv(4096) if listener else os.read(line, 4096)
                if not data and listener:
                    line.close()
                    line = None
                received.write(data)
                received.flush()


if __name__ == "__main__":
    main()
