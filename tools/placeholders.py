#!/usr/bin/env python3
"""Makes the blank placeholder content in ContentSystem/Content/bin/Windows/ (run from the repo root).

Every asset that the code loads as Load<T>(Prefix1 + "name") gets a stand-in XNB for MonoGame DesktopGL:
a Texture2D is 64x64 and transparent (the menu buttons 44x44), a SoundEffect is 0.1 s of silent 16-bit PCM, a Song names a 1 s
silent .ogg beside it (made with sox). SpriteFontCh.spritefont lists every character of the code's
string literals; MonoGame's mgcb (dotnet tool dotnet-mgcb 3.8.3) builds it into the real SpriteFontCh.xnb
from WenQuanYi Micro Hei (Debian's fonts-wqy-microhei)."""
import os, re, struct, subprocess

OUT = 'ContentSystem/Content/bin/Windows/'
# Hit boxes are taken from a texture's size (e.g. ContentSys's Eny七星瓢虫: 0.8 and 0.65 of it), so a texture is 64x64.
# The menus take their mouse hit boxes from the button's size (MainMenuBase.Draw项: rows 35 px apart, 44 * 0.8 = 35).
SIZE = {'TEX_Button/Play': 44, 'TEX_Button/Close': 44}
PARTS = [d for d in sorted(os.listdir('.')) if re.match(r'00\d_', d)]
TOKEN = re.compile(r'//[^\n]*|/\*.*?\*/|@"(?:[^"]|"")*"|\$?"(?:[^"\\\n]|\\.)*"|\'(?:[^\'\\\n]|\\.)+\'', re.S)
LOAD = re.compile(r'(?:Load<\s*(?:[\w.]+\.)?(\w+)\s*>\s*\(|new Song(M)\(\s*\w+\s*,)\s*(?:Game1\.)?_?Prefix1\s*\+\s*@?"([^"]+)"\s*\)')

def sources():
	for part in PARTS:
		for d, _, fs in os.walk(part):
			if '/bin' not in d and '/obj' not in d:
				for f in fs:
					if f.endswith('.cs'):
						yield open(os.path.join(d, f), encoding='utf-8-sig').read()

def u7(n):
	b = b''
	while n >= 0x80: b += bytes([n & 0x7f | 0x80]); n >>= 7
	return b + bytes([n])

def s7(s): b = s.encode(); return u7(len(b)) + b

def xnb(path, readers, body):
	body = u7(len(readers)) + b''.join(s7('Microsoft.Xna.Framework.Content.' + r) + b'\0\0\0\0' for r in readers) + u7(0) + u7(1) + body
	open(path, 'wb').write(b'XNBd\x05\x00' + struct.pack('<I', 10 + len(body)) + body)

assets, chars = set(), set(map(chr, range(32, 127)))
for src in sources():
	code = TOKEN.sub(lambda m: '' if m.group().startswith('/') else m.group(), src)
	assets |= {(k or 'Song', n) for k, _, n in LOAD.findall(code)}
	chars |= {c for m in TOKEN.finditer(code) for c in m.group() if ord(c) > 126}

for kind, name in sorted(assets):
	p = OUT + name
	os.makedirs(os.path.dirname(p), exist_ok=True)
	if kind == 'Texture2D':
		n = SIZE.get(name, 64)
		xnb(p + '.xnb', ['Texture2DReader'], struct.pack('<iIIII', 0, n, n, 1, 4 * n * n) + b'\0' * (4 * n * n))
	elif kind == 'SoundEffect':
		pcm = b'\0' * 4410
		xnb(p + '.xnb', ['SoundEffectReader'], struct.pack('<iHHIIHHHi', 18, 1, 1, 22050, 44100, 2, 16, 0, len(pcm)) + pcm + struct.pack('<iii', 0, len(pcm) // 2, 100))
	elif kind == 'Song':
		os.path.exists(p + '.ogg') or subprocess.run(['sox', '-n', '-r', '22050', '-c', '1', p + '.ogg', 'trim', '0', '1'], check=True)
		xnb(p + '.xnb', ['SongReader', 'Int32Reader'], s7(os.path.basename(name) + '.ogg') + u7(2) + struct.pack('<i', 1000))
	elif kind != 'SpriteFont':
		raise SystemExit('no placeholder for ' + kind)
print(len(assets), 'assets')

runs, cs = [], sorted(map(ord, chars))
for c in cs:
	if runs and runs[-1][1] == c - 1: runs[-1][1] = c
	else: runs.append([c, c])
ch = lambda c: chr(c) if c > 126 else '&#%d;' % c
regions = ''.join('\t\t\t<CharacterRegion><Start>%s</Start><End>%s</End></CharacterRegion>\n' % (ch(a), ch(b)) for a, b in runs)
open(OUT + 'SpriteFontCh.spritefont', 'w', encoding='utf-8').write('''<?xml version="1.0" encoding="utf-8"?>
<!-- SpriteFontCh: every character of the code's string literals (%d), made by tools/placeholders.py. -->
<XnaContent xmlns:Graphics="Microsoft.Xna.Framework.Content.Pipeline.Graphics">
	<Asset Type="Graphics:FontDescription">
		<FontName>WenQuanYi Micro Hei</FontName>
		<Size>24</Size>
		<Spacing>0</Spacing>
		<UseKerning>true</UseKerning>
		<Style>Regular</Style>
		<CharacterRegions>
%s		</CharacterRegions>
	</Asset>
</XnaContent>
''' % (len(cs), regions))
subprocess.run(['mgcb', '/platform:DesktopGL', '/outputDir:.', '/intermediateDir:/tmp/mgcb-obj', '/processorParam:TextureFormat=Color', '/compress', '/rebuild', '/build:SpriteFontCh.spritefont'], cwd=OUT, check=True)
