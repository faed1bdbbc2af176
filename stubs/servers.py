#!/usr/bin/python3
"""Stand-ins for the outside servers that CLEAR talks to, all on 127.0.0.1, answering only from
the files in one data folder (the tests write them there):
  - the vendor's release FTP (ftp-ru/ftp-eu.releases.example, FTP; ftp.partner-releases.example,
    FTPS) on port 21, from DATA/ftp, through pyftpdlib: TLS allowed, not forced;
  - the update and download sites (updates.releases.example, updates.example,
    downloads.braratro.online, downloads.talrodex.online) over HTTPS on port 443, from DATA/https;
  - a back-office server over plain HTTP on OFFICE_PORT, from DATA/office
    (resto/get_server_info.jsp, resto/login.jsp).
Usage: servers.py DATA CERT_PEM KEY_PEM OFFICE_PORT
"""
import functools
import os
import ssl
import sys
import threading
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import TLS_FTPHandler
from pyftpdlib.servers import FTPServer


class TLSHTTPServer(ThreadingHTTPServer):
    """An HTTP server whose connections are TLS, the handshake done in each request's thread."""

    context = None

    def finish_request(self, request, client_address):
        super().finish_request(self.context.wrap_socket(request, server_side=True), client_address)


def serve_http(server_class, port, folder, context=None):
    os.makedirs(folder, exist_ok=True)
    handler = functools.partial(SimpleHTTPRequestHandler, directory=folder)
    server = server_class(("127.0.0.1", port), handler)
    server.context = context
    threading.Thread(target=server.serve_forever, daemon=True).start()


def main():
    data, cert, key, office_port = sys.argv[1], sys.argv[2], sys.argv[3], int(sys.argv[4])

    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    serve_http(TLSHTTPServer, 443, os.path.join(data, "https"), context)
    serve_http(ThreadingHTTPServer, office_port, os.path.join(data, "office"))

    ftp_root = os.path.join(data, "ftp")
    os.makedirs(ftp_root, exist_ok=True)
    authorizer = DummyAuthorizer()
    authorizer.add_user("<FTP_LOGIN>", "<FTP_PASSWORD>", ftp_root, perm="elr")
    authorizer.add_user("<ALT_FTP_LOGIN>", "<ALT_FTP_PASSWORD>", ftp_root, perm="elr")
    handler = TLS_FTPHandler
    handler.certfile = cert
    handler.keyfile = key
    handler.tls_control_required = False
    handler.tls_data_required = False
    handler.authorizer = authorizer
    FTPServer(("127.0.0.1", 21), handler).serve_forever()


if __name__ == "__main__":
    main()
