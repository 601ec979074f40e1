#!/usr/bin/env python3
"""Writes the blank placeholder content the game loads by name, as MonoGame .xnb files, next to
this script: white 8x8 textures (art; pixel font 60x110), 0.05 s of silence for each SoundEffectType (SFX/) and, for
each SongTitle, a song that plays the committed Music/Silence.ogg (Music/). Sound and song names
are read from the enums in ../src/Audio so they stay in step. Run: python3 make_placeholders.py"""
import os, re, struct

HERE = os.path.dirname(os.path.abspath(__file__))
TEXTURES = ["SpriteSheet", "CardSheet", "DungeonSheet", "DungeonBG2", "Fog", "Interiors", "TRC_Sprites",
            "SocialUI", "Tower", "Overworld", "LensFlares", "ControllerSheet_Switch",
            "ControllerSheet_Playstation", "ControllerSheetXBOne",
            "Fonts/Verdana_pg01", "Fonts/JaneDoeRoundabout", "Fonts/PixelFontWithRussianWideExcludeEnglish"] + \
           ["Fonts/kanji_v2_%02d" % i for i in range(1, 9)] + ["Fonts/KoreanFont_pg%02d" % i for i in range(1, 5)]
# group titles and None stand for no single song
NOT_SONGS = {"RandomOverWorldMusic", "RandomBattleMusic", "None"}

def uleb(n):
    out = b""
    while True:
        b = n & 0x7F; n >>= 7
        out += bytes([b | (0x80 if n else 0)])
        if not n:
            return out

def string(s):
    data = s.encode("utf-8")
    return uleb(len(data)) + data

def xnb(readers, body):
    """DesktopGL ('d'), format 5, uncompressed; the primary object is of the first reader."""
    content = uleb(len(readers)) + b"".join(string("Microsoft.Xna.Framework.Content." + r) + struct.pack("<i", 0) for r in readers)
    content += uleb(0) + uleb(1) + body
    return b"XNBd" + bytes([5, 0]) + struct.pack("<I", 10 + len(content)) + content

def texture(width=8, height=8):
    pixels = b"\xff" * (width * height * 4)  # SurfaceFormat.Color, white
    return xnb(["Texture2DReader"], struct.pack("<iIII", 0, width, height, 1) + struct.pack("<I", len(pixels)) + pixels)

def sound(rate=8000, seconds=0.05):
    data = b"\0\0" * int(rate * seconds)  # 16-bit mono silence
    fmt = struct.pack("<HHIIHHH", 1, 1, rate, rate * 2, 2, 16, 0)
    return xnb(["SoundEffectReader"], struct.pack("<i", len(fmt)) + fmt + struct.pack("<i", len(data)) + data
               + struct.pack("<iii", 0, 0, int(seconds * 1000)))

def song(ogg="Silence.ogg", ms=500):
    return xnb(["SongReader", "Int32Reader"], string(ogg) + uleb(2) + struct.pack("<i", ms))

def members(enum_file):
    text = open(os.path.join(HERE, "..", "src", "Audio", enum_file), encoding="utf-8-sig").read()
    text = re.sub(r"//[^\n]*", "", text)
    body = text[text.index("{", text.index("enum")) + 1:text.rindex("}")]
    return [m for m in re.findall(r"\b([A-Za-z_]\w*)\b", body)]

def write(name, data):
    path = os.path.join(HERE, name + ".xnb")
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as f:
        f.write(data)

for t in TEXTURES:
    write(t, texture())
write("Fonts/PixelFont_English", texture(60, 110))  # the pixel font's 6 by 11 cells in FontBase's grid
for s in members("SoundEffectType.cs"):
    if s != "None":
        write("SFX/" + s, sound())
for s in members("SongTitle.cs"):
    if s not in NOT_SONGS:
        write("Music/" + s, song())
