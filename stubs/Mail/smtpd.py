#!/usr/bin/python3
"""替身：网站发信用的 SMTP 服务器（外部邮件服务商在此不可用），由 ./run 与网站一同启动。

在 S_SystemInfo 所指的主机（localhost）与端口上监听，提供 STARTTLS（证书由 ./run 建立的本机 CA 签发），
要求先加密、再登录（接受发信人的登录），把收到的每封邮件原样写成 .eml 文件放在邮件目录下。

用法：smtpd.py 端口 证书 私钥 邮件目录
"""
import os
import warnings
import ssl
import sys
import threading
import time

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword

warnings.simplefilter("ignore", DeprecationWarning)

port, certificate, key, mail_dir = sys.argv[1:5]


class MailDrop:
    """把收到的邮件写入邮件目录。"""

    async def handle_DATA(self, server, session, envelope):
        name = "%s-%d.eml" % (time.strftime("%Y%m%d%H%M%S"), time.time_ns())
        with open(os.path.join(mail_dir, name), "wb") as mail:
            mail.write(envelope.original_content)
        return "250 OK"


def login(server, session, envelope, mechanism, auth_data):
    """发信人以邮箱和密码登录。"""
    return AuthResult(success=isinstance(auth_data, LoginPassword) and bool(auth_data.login))


tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.load_cert_chain(certificate, key)
# Mono 的 SmtpClient（EnableSsl）只以 TLS 1.0 握手
tls.minimum_version = ssl.TLSVersion.TLSv1
tls.set_ciphers("DEFAULT:@SECLEVEL=0")
controller = Controller(MailDrop(), hostname="localhost", port=int(port), tls_context=tls,
                        require_starttls=True, authenticator=login, auth_require_tls=True)
controller.start()
print("SMTP: localhost:%s -> %s" % (port, mail_dir), flush=True)
threading.Event().wait()
