#!/usr/bin/env python3
"""Makes the folder the update and sign-in web server stand-in serves (any static file server over it will do,
e.g. python3 -m http.server):

  update/GameVersion.assetbundle    the server's game version list: '#version,<major>,0,0', a package line
                                    '#<zip>,<md5>,<size>,0' each, a line '<path>,<md5>,<size>,<svn>' per single file
  update/updatePackage_<major>_1.zip  an update package: bundles and its own version list updatePackage_<major>_1.txt
  update/<path>                     the single files
  login/serverlist, login/userinfo  the sign-in answers (the query string is not looked at)

A bundle travels as a file: its folder zipped. Versions are the MD5 of a file's bytes, as the game checks them.
Usage: make_web.py OUT [--data STREAMING_ASSETS] [--major N]
"""
import argparse
import hashlib
import io
import os
import zipfile

HERE = os.path.dirname(os.path.abspath(__file__))
# What the update brings: bundles in the package, and bundles sent as single files.
PACKAGE_BUNDLES = ['Zero/Lua/lua.assetbundle']
SINGLE_FILES = ['XG/UI/Atlas/common.assetbundle']


def zip_folder(folder):
    """A bundle folder as a file: its files zipped, with paths relative to the folder."""
    entries = []
    for root, _, files in sorted(os.walk(folder)):
        for f in sorted(files):
            full = os.path.join(root, f)
            with open(full, 'rb') as fh:
                entries.append((os.path.relpath(full, folder).replace(os.sep, '/'), fh.read()))
    return zip_files(entries)


def zip_files(entries):
    """A zip with fixed dates, so the same content gives the same MD5."""
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
        for name, data in entries:
            z.writestr(zipfile.ZipInfo(name, (1980, 1, 1, 0, 0, 0)), data, zipfile.ZIP_DEFLATED)
    return buf.getvalue()


def line(path, data, last='1'):
    return '%s,%s,%d,%s' % (path, hashlib.md5(data).hexdigest(), len(data), last)


def write(path, data):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, 'wb') as f:
        f.write(data)


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('out')
    ap.add_argument('--data', default=os.path.join(HERE, '..', 'StreamingAssets'))
    ap.add_argument('--major', default='1')
    a = ap.parse_args()
    update = os.path.join(a.out, 'update')

    pkg = 'updatePackage_%s_1' % a.major
    bundles = [(b, zip_folder(os.path.join(a.data, b))) for b in PACKAGE_BUNDLES]
    pkg_list = '\n'.join(line(b, data) for b, data in bundles) + '\n'
    pkg_zip = zip_files(bundles + [(pkg + '.txt', pkg_list.encode('ascii'))])
    write(os.path.join(update, pkg + '.zip'), pkg_zip)

    versions = ['#version,%s,0,0' % a.major, '#' + line(pkg + '.zip', pkg_zip, '0')]
    for path in SINGLE_FILES:
        data = zip_folder(os.path.join(a.data, path))
        write(os.path.join(update, path), data)
        versions.append(line(path, data))
    write(os.path.join(update, 'GameVersion.assetbundle'),
          zip_files([('GameVersion.txt', ('\n'.join(versions) + '\n').encode('ascii'))]))

    write(os.path.join(a.out, 'login', 'serverlist'), b'{"servers": [{"id": 1, "name": "local test server"}]}\n')
    write(os.path.join(a.out, 'login', 'userinfo'), b'{"account": "test0001", "picurl": ""}\n')


if __name__ == '__main__':
    main()
