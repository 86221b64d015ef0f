#!/usr/bin/env python3
"""Stand-in for the award-certificate web service that the client talks to.

Serves log-in, the paged activity and award queries and each award's PDF from a JSON data file
(accounts, groups, organizations, prizes, activities, and each activity's awards). Every API answer
is {"errorcode": 0, "errmsg": ..., "data": ...}; an unknown or expired accreditId gets OVERDUE.
Usage: award_server.py [--port 8765] [--data award_data.json] [--lifetime 1800]
"""
import argparse
import json
import os
import threading
import time
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

OVERDUE = 40001  # the client's Program.StateManage.OverdueCode
LOGIN_FAILED = 40002


def load(path):
    with open(path, encoding="utf-8") as f:
        raw = json.load(f)
    activities = [{"Id": i, "ActivityName": name, "GroupId": g, "GroupName": raw["groups"][str(g)],
                   "BeginDate": begin, "EndDate": end} for i, name, g, begin, end in raw["activities"]]
    awards = [{"Id": str(uuid.uuid5(uuid.NAMESPACE_OID, num)), "AwardNum": num, "AuthorName": author,
               "OrganizationId": org, "OrganizationName": raw["organizations"][str(org)],
               "AwardName": raw["prizes"][str(prize)], "ActivityId": int(activity)}
              for activity, rows in raw["awards"].items() for num, author, org, prize in rows]
    return raw["accounts"], activities, awards


def make_pdf(lines):
    """A one-page PDF; text in the Adobe-GB1 font STSong-Light so Chinese names show."""
    text = "".join("BT /F1 20 Tf 72 %d Td <%s> Tj ET\n" % (720 - 40 * i, line.encode("utf-16-be").hex())
                   for i, line in enumerate(lines)).encode()
    objects = [b"<< /Type /Catalog /Pages 2 0 R >>",
               b"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
               b"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R"
               b" /Resources << /Font << /F1 5 0 R >> >> >>",
               b"<< /Length %d >>\nstream\n%s\nendstream" % (len(text), text),
               b"<< /Type /Font /Subtype /Type0 /BaseFont /STSong-Light /Encoding /UniGB-UCS2-H"
               b" /DescendantFonts [6 0 R] >>",
               b"<< /Type /Font /Subtype /CIDFontType0 /BaseFont /STSong-Light"
               b" /CIDSystemInfo << /Registry (Adobe) /Ordering (GB1) /Supplement 2 >>"
               b" /FontDescriptor 7 0 R /W [1 95 500] >>",
               b"<< /Type /FontDescriptor /FontName /STSong-Light /Flags 6 /FontBBox [-25 -254 1000 880]"
               b" /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>"]
    pdf, offsets = b"%PDF-1.4\n", []
    for n, body in enumerate(objects, 1):
        offsets.append(len(pdf))
        pdf += b"%d 0 obj\n%s\nendobj\n" % (n, body)
    xref = len(pdf)
    pdf += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objects) + 1)
    pdf += b"".join(b"%010d 00000 n \n" % o for o in offsets)
    return pdf + b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objects) + 1, xref)


def page(rows, post):
    index, size = max(int(post.get("Index") or 1), 1), max(int(post.get("Size") or 20), 1)
    return {"count": len(rows), "list": rows[(index - 1) * size:index * size]}


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, content_type):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def answer(self, data=None, errorcode=0, errmsg="成功"):
        body = json.dumps({"errorcode": errorcode, "errmsg": errmsg, "data": data}, ensure_ascii=False)
        self.send(200, body.encode("utf-8"), "application/json; charset=utf-8")

    def do_GET(self):
        self.route({})

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        try:
            post = json.loads(self.rfile.read(length) or b"{}")
        except ValueError:
            return self.answer(errorcode=400, errmsg="请求数据格式错误")
        self.route(post if isinstance(post, dict) else {})

    def route(self, post):
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        server = self.server
        if url.path.startswith("/pdf/"):
            award = server.awards_by_id.get(url.path[5:].replace(".pdf", ""))
            if award is None:
                return self.send(404, b"not found", "text/plain")
            return self.send(200, make_pdf([award["AwardNum"], award["AuthorName"]]), "application/pdf")
        if url.path == "/api/login":
            if server.accounts.get(post.get("Account")) != post.get("Password"):
                return self.answer(errorcode=LOGIN_FAILED, errmsg="账号或密码错误")
            token = uuid.uuid4().hex
            with server.lock:
                server.tokens[token] = time.time() + server.lifetime
            return self.answer(token)
        with server.lock:
            expires = server.tokens.get(query.get("accreditId", ""))
        if expires is None or expires < time.time():
            return self.answer(errorcode=OVERDUE, errmsg="登录已过期,请重新登录")
        if url.path == "/api/activity/query":
            return self.answer(page(server.activities, post))
        if url.path == "/api/award/query":
            rows = [a for a in server.awards if a["ActivityId"] == post.get("ActivityId")
                    and (post.get("AuthorName") or "") in a["AuthorName"]
                    and post.get("OrganizationId", 0) in (0, None, a["OrganizationId"])]
            return self.answer(page(rows, post))
        if url.path == "/api/award/pdf":
            award_id = query.get("id", "").replace("-", "").lower()
            if award_id not in server.awards_by_id:
                return self.answer(errorcode=404, errmsg="奖状不存在")
            return self.answer("http://%s/pdf/%s.pdf" % (self.headers["Host"], award_id))
        self.send(404, b"not found", "text/plain")


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "award_data.json"))
    parser.add_argument("--lifetime", type=float, default=1800, help="seconds an accreditId stays valid")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.accounts, server.activities, server.awards = load(args.data)
    server.awards_by_id = {a["Id"].replace("-", ""): a for a in server.awards}
    server.tokens, server.lock, server.lifetime = {}, threading.Lock(), args.lifetime
    print("award stub on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
