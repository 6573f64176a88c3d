#!/usr/bin/env python3
# Генератор заглушек контента (настоящей графики и звука нет).
# Запуск из корня проекта:  python3 Content/generate.py
# Читает src/ и пишет в Content/:
#   - Content.mgcb, Fonts/*.spritefont, *.png (пустые текстуры) — их собирает MonoGame.Content.Builder.Task при dotnet build;
#   - Video/*.xnb — заглушки видео для Microsoft.Xna.Framework.Media.VideoReader (stubs/Video);
#   - Shaders/**/*.xnb — эффекты MGFX, пропускающие цвет насквозь, с параметрами, которые выставляет код;
#   - Levels/** — пустые сценарии уровней, декораций, геометрии и диалогов;
#   - Audio/endofspace.xgs, "Sound Bank.xsb", "Wave Bank.xwb" — XACT: категории, переменная VolumeCue, все кии, тишина.
import glob
import os
import re
import struct
import zlib

ROOT = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.join(os.path.dirname(ROOT), 'src')


def sources():
    for path in sorted(glob.glob(os.path.join(SRC, '**', '*.cs'), recursive=True)):
        with open(path, encoding='utf-8', errors='replace') as f:
            yield f.read()


def write(rel, data):
    path = os.path.join(ROOT, rel)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    mode = 'wb' if isinstance(data, bytes) else 'w'
    with open(path, mode) as f:
        f.write(data)


# ---------------------------------------------------------------- имена из кода

LITERAL = re.compile(r'"((?:[^"\\\n]|\\.)*)"')


def load_names(kind):
    pattern = re.compile(r'Load<' + kind + r'>\(\s*"([^"]+)"\s*\)')
    names = set()
    for text in sources():
        names.update(pattern.findall(text))
    return names


# Имена, которые код собирает на ходу
COMPUTED_TEXTURES = [
    'Sprites/ColorMap/colorMap1', 'Sprites/ColorMap/colorMap2',  # Game1: "Sprites/ColorMap/colorMap" + i, i = 1..2
    'Textures/flare',                                            # PostEffectManager: CrepuscularRays(..., "Textures/flare", ...)
]

# Размеры там, где код берёт Width/Height текстуры как размер объекта; остальные 256x256
TEXTURE_SIZES = {
    'Sprites/blackDot': (1, 1), 'Sprites/whitedot': (1, 1), 'Sprites/pixel': (1, 1), 'Sprites/redColor': (1, 1),
    'Sprites/Player/player': (128, 64),
    'Sprites/Enemies/enemy': (128, 128), 'Sprites/Enemies/dummy': (128, 128), 'Sprites/Enemies/shark': (128, 128),
    'Sprites/Bullets/squidmissile': (64, 32),
    'Sprites/Enemies/GalaxyShips/Levels/moon': (512, 512),
    'Sprites/interface/map': (2048, 1024), 'Sprites/interface/map2': (2048, 1024),
}
# Точки, которыми рисуют прямоугольники и затемнения: непрозрачные
TEXTURE_COLORS = {
    'Sprites/whitedot': (255, 255, 255, 255), 'Sprites/pixel': (255, 255, 255, 255),
    'Sprites/blackDot': (0, 0, 0, 255),
}

# Шрифты: имя -> размер (по имени шрифта)
FONTS = {
    'X-Scale': 18, 'Briz27': 27, 'Briz21': 21, 'TargetFont': 16, 'SpriteFont1': 14, 'Xscale27': 27,
    'ScoreFont': 24, 'Xscale14': 14, 'Xscale20': 20, 'Xscale24': 24, 'ScoreFont22': 22, 'Xscale35': 35,
    'TextFont': 18, 'MsgFont': 20,
}
FONT_NAME = 'WenQuanYi Micro Hei'  # Debian: fonts-wqy-microhei (латиница, кириллица, китайский)

# Эффекты: параметры, которые код выставляет (PostEfectSystem/PostEffects/*), и имя техники.
# Типы: 'float', 'float2', ('float', n) — массив, ('float2', n), 'texture'
EFFECTS = {
    'Shaders/BloomExtract': {'BloomThreshold': 'float'},
    'Shaders/BloomCombine': {'BloomIntensity': 'float', 'BaseIntensity': 'float',
                             'BloomSaturation': 'float', 'BaseSaturation': 'float'},
    'Shaders/RadialBlur': {'radialBlurScaleFactor': 'float', 'windowSize': 'float2'},
    'Shaders/GaussianBlur': {'SampleWeights': ('float', 15), 'SampleOffsets': ('float2', 15)},
    'Shaders/GaussianBlur2': {'weights': ('float', 15), 'offsets': ('float2', 15), 'colorMapTexture': 'texture'},
    'Shaders/Blow': {},
    'Shaders/Distort': {'LastTexture': 'texture'},
    'Shaders/Lights': {'ambientLevel1': 'float', 'ambientLevel2': 'float', 'ambientLevel3': 'float'},
    'Shaders/post_color_curve': {'Bright': 'float'},
    'Shaders/Shadows': {},
    'Shaders/PostProcessing/BrightPass': {},
    'Shaders/PostProcessing/LightSourceMask': {},
    'Shaders/PostProcessing/LigthRays': {'lightScreenPosition': 'float2', 'Density': 'float', 'Decay': 'float',
                                         'Weight': 'float', 'Exposure': 'float'},
    'Shaders/PostProcessing/SceneBlend': {},
    'Shaders/PostProcessing/AlphaBlandBlack': {},
    'Shaders/AlphaSwap': {},
    'Shaders/ShadowsMid': {},
    'Shaders/MaskTexture': {},
}
TECHNIQUES = {'Shaders/GaussianBlur2': 'GaussianBlur'}
# эффекты, которые рисуют маску, а картинку берут из другого параметра: заглушка пропускает ту картинку
SAMPLED = {'Shaders/Distort': 'LastTexture'}

# Уровни: Level читает Levels/Decorations/{n}.txt, Levels/LevelGeometry/{n}_geom.txt, Levels/Dialogs/Dialogs.txt,
# сценарий уровня — Levels/RobotLevels/{n}.txt (так грузит ShopScene). n — номер уровня (случаи switch в Level.cs),
# с контрольной точкой — n + 1000. Заглушки пустые: уровень без врагов, декораций и реплик.
LEVELS = list(range(0, 23)) + list(range(100, 105)) + [201, 202, 999, 2217]
LEVELS += [1000 + n for n in LEVELS if n < 1000]

VIDEO_MS = 5000      # длительность пустого видео
VIDEO_SIZE = (640, 360)


def text_chars():
    chars = set()
    for text in sources():
        for m in LITERAL.finditer(text):
            chars.update(c for c in m.group(1) if ord(c) > 126)
    return sorted(chars)


def cue_names():
    # все кии, которые код играет: строки "sfx_..." и "Music_..." в вызовах AudioManager и Game1.PlayDefaultMusic
    names = set()
    for text in sources():
        names.update(re.findall(r'"((?:sfx|Music)_[A-Za-z0-9_]+)"', text))
    return sorted(names)


# ---------------------------------------------------------------- текстуры и шрифты (собирает mgcb)

def png(width, height, rgba):
    row = b'\x00' + bytes(rgba) * width
    raw = zlib.compress(row * height, 9)

    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', width, height, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', raw) + chunk(b'IEND', b''))


def regions(chars):
    codes = sorted(ord(c) for c in chars)
    out, start, prev = [], codes[0], codes[0]
    for c in codes[1:]:
        if c != prev + 1:
            out.append((start, prev))
            start = c
        prev = c
    out.append((start, prev))
    return out


def spritefont(size, resx):
    # латиница и кириллица — диапазонами; остальные знаки из строк кода процессор берёт из resx
    ranges = [(32, 126), (0x401, 0x401), (0x410, 0x44f), (0x451, 0x451)]
    lines = ''.join('<CharacterRegion><Start>&#%d;</Start><End>&#%d;</End></CharacterRegion>\n' % r for r in ranges)
    return ('<?xml version="1.0" encoding="utf-8"?>\n'
            '<!-- Заглушка шрифта: собирается mgcb из системного шрифта Debian -->\n'
            '<XnaContent xmlns:Graphics="Microsoft.Xna.Framework.Content.Pipeline.Graphics">\n'
            '<Asset Type="Graphics:LocalizedFontDescription">\n'
            '<FontName>%s</FontName>\n<Size>%d</Size>\n<Spacing>0</Spacing>\n<UseKerning>true</UseKerning>\n'
            '<Style>Regular</Style>\n<DefaultCharacter>?</DefaultCharacter>\n'
            '<CharacterRegions>\n%s</CharacterRegions>\n<ResourceFiles><Resx>%s</Resx></ResourceFiles>\n'
            '</Asset>\n</XnaContent>\n') % (FONT_NAME, size, lines, resx)


def resx(chars):
    text = ''.join(c for c in chars if ord(c) > 126)
    return ('<?xml version="1.0" encoding="utf-8"?>\n'
            '<!-- Все не-ASCII знаки из строк кода (src/): по ним LocalizedFontProcessor набирает глифы -->\n'
            '<root>\n<data name="Characters" xml:space="preserve"><value>%s</value></data>\n</root>\n') % text


def mgcb(fonts, textures):
    out = ['#----------------------------- Global Properties ----------------------------#',
           '', '/outputDir:bin/$(Platform)', '/intermediateDir:obj/$(Platform)', '/platform:DesktopGL',
           '/config:', '/profile:HiDef', '/compress:True', '',
           '#---------------------------------- Content ---------------------------------#', '']
    for f in fonts:
        out += ['#begin %s' % f, '/importer:FontDescriptionImporter', '/processor:LocalizedFontProcessor',
                '/processorParam:PremultiplyAlpha=True', '/processorParam:TextureFormat=Color', '/build:%s' % f, '']
    for t in textures:
        out += ['#begin %s' % t, '/importer:TextureImporter', '/processor:TextureProcessor',
                '/processorParam:ColorKeyEnabled=False', '/processorParam:GenerateMipmaps=False',
                '/processorParam:PremultiplyAlpha=True', '/processorParam:ResizeToPowerOfTwo=False',
                '/processorParam:MakeSquare=False', '/processorParam:TextureFormat=Color', '/build:%s' % t, '']
    return '\n'.join(out)


# ---------------------------------------------------------------- xnb

def varint(n):
    out = b''
    while True:
        b = n & 0x7f
        n >>= 7
        out += bytes([b | (0x80 if n else 0)])
        if not n:
            return out


def dotnet_string(s):
    data = s.encode('utf-8')
    return varint(len(data)) + data


def xnb(reader, payload):
    body = varint(1) + dotnet_string(reader) + struct.pack('<i', 0) + varint(0) + varint(1) + payload
    return b'XNBd' + bytes([5, 0]) + struct.pack('<I', 10 + len(body)) + body


# ---------------------------------------------------------------- эффекты MGFX (профиль OpenGL)

PIXEL_SHADER = '''#ifdef GL_ES
precision mediump float;
#endif
uniform sampler2D ps_s0;
varying vec4 vFrontColor;
varying vec4 vTexCoord0;
void main()
{
	gl_FragColor = texture2D(ps_s0, vTexCoord0.xy) * vFrontColor;
}
'''

SCALAR, VECTOR, OBJECT = 0, 1, 3
SINGLE, TEXTURE2D = 3, 7


def parameter(cls, typ, name, rows, cols, elements=()):
    out = bytes([cls, typ]) + dotnet_string(name) + dotnet_string('') + struct.pack('<i', 0) + bytes([rows, cols])
    out += struct.pack('<i', len(elements)) + b''.join(elements) + struct.pack('<i', 0)
    if not elements and typ == SINGLE:
        out += b'\x00' * (4 * rows * cols)
    return out


def declare(name, kind):
    if kind == 'texture':
        return parameter(OBJECT, TEXTURE2D, name, 0, 0)
    if kind == 'float':
        return parameter(SCALAR, SINGLE, name, 1, 1)
    if kind == 'float2':
        return parameter(VECTOR, SINGLE, name, 1, 2)
    base, count = kind
    element = declare('', base)
    return parameter(SCALAR if base == 'float' else VECTOR, SINGLE, name, 1, 1 if base == 'float' else 2,
                     [element] * count)


def mgfx(params, technique, sampled=None):
    # одинаковый текст шейдера — одна программа GL с одним блоком текстуры у сэмплера: у заглушки со своим слотом свой текст
    shader = (PIXEL_SHADER + ('// ' + sampled + '\n' if sampled else '')).encode('ascii')
    # один пиксельный шейдер: сэмплер ps_s0 в слоте 0 привязан к параметру 0 (текстура спрайта) или к sampled
    body = struct.pack('<i', 0)                                   # константных буферов нет
    body += struct.pack('<i', 1) + b'\x00' + struct.pack('<i', len(shader)) + shader
    slot = 1 if sampled else 0                                    # слот 0 SpriteBatch занимает текстурой спрайта
    body += bytes([1, 0, slot, slot, 0]) + dotnet_string('ps_s0') + bytes([1 + list(params).index(sampled) if sampled else 0])
    body += bytes([0, 0])                                         # ни буферов, ни атрибутов
    decl = [declare('SpriteTexture', 'texture')] + [declare(n, k) for n, k in params.items()]
    body += struct.pack('<i', len(decl)) + b''.join(decl)
    body += struct.pack('<i', 1) + dotnet_string(technique) + struct.pack('<i', 0)
    body += struct.pack('<i', 1) + dotnet_string('P0') + struct.pack('<i', 0)
    body += struct.pack('<ii', -1, 0) + bytes([0, 0, 0])          # вершинный шейдер SpriteBatch, без состояний
    key = zlib.crc32(body) & 0x7fffffff
    return b'MGFX' + bytes([10, 0]) + struct.pack('<i', key) + body + b'MGFX'


# ---------------------------------------------------------------- XACT

CATEGORIES = ['Global', 'Default', 'Music', 'Interface']
ZERO_DB = 0xb4
SOUND = '<BHBhBHHB'  # флаги, категория, громкость, высота, приоритет, фильтр, дорожка, банк
SOUND_SIZE = struct.calcsize(SOUND)


def xgs():
    names_cat = b''.join(n.encode() + b'\0' for n in CATEGORIES)
    names_var = b'VolumeCue\0'
    head = 4 + 2 + 2 + 2 + 8 + 1 + 2 * 7 + 4 * 11
    cats = b''.join(bytes([0xff]) + struct.pack('<HHBHBB', 0, 0, 0, 0, ZERO_DB, 0x2) for _ in CATEGORIES)
    variables = bytes([0x1 | 0x4]) + struct.pack('<fff', 0.0, 0.0, 100.0)  # открытая переменная кия
    cats_at = head
    vars_at = cats_at + len(cats)
    cat_names_at = vars_at + len(variables)
    var_names_at = cat_names_at + len(names_cat)
    out = b'XGSF' + struct.pack('<HHHII', 0, 42, 0, 0, 0) + b'\x03'
    out += struct.pack('<HHHHHHH', len(CATEGORIES), 1, 0x16, 0x16, 0, 0, 0)
    out += struct.pack('<11I', cats_at, vars_at, 0, 0, 0, 0, cat_names_at, var_names_at, 0, 0, 0)
    assert len(out) == head
    return out + cats + variables + names_cat + names_var


def category_of(cue):
    if cue.startswith('Music_'):
        return CATEGORIES.index('Music')
    if cue.startswith('sfx_interface'):
        return CATEGORIES.index('Interface')
    return CATEGORIES.index('Default')


def xsb(cues, bank):
    head = 4 + 2 + 2 + 2 + 8 + 1 + 2 * 4 + 1 + 2 * 3 + 4 * 10
    bank_names = bank.encode().ljust(64, b'\0')
    names = b''.join(c.encode() + b'\0' for c in cues)
    # простые звуки: по одному на категорию, дорожка 0 банка 0
    sounds = b''.join(struct.pack(SOUND, 0, c, ZERO_DB, 0, 0, 0, 0, 0) for c in range(len(CATEGORIES)))
    bank_at = head
    names_at = bank_at + len(bank_names)
    simple_at = names_at + len(names)
    sounds_at = simple_at + 5 * len(cues)
    simple = b''.join(struct.pack('<BI', 0, sounds_at + SOUND_SIZE * category_of(c)) for c in cues)
    out = b'SDBK' + struct.pack('<HHHII', 0, 43, 0, 0, 0) + b'\x01'
    out += struct.pack('<HHHHBHHH', len(cues), 0, 0, len(cues), 1, len(CATEGORIES), len(names), 0)
    out += struct.pack('<10I', simple_at, 0, names_at, 0, 0, 0, bank_at, 0, 0, sounds_at)
    assert len(out) == head
    return out + bank_names + names + simple + sounds


def xwb(bank):
    rate, seconds = 22050, 0.1
    data = b'\0' * (2 * int(rate * seconds))                      # тишина, 16 бит моно
    fmt = 0 | (1 << 2) | (rate << 5) | (2 << 23) | (1 << 31)
    head = 4 + 4 + 4 + 5 * 8
    bank_data = struct.pack('<ii', 0, 1) + bank.encode().ljust(64, b'\0') + struct.pack('<iii', 24, 0, 4)
    meta = struct.pack('<iIiiii', 0, fmt, 0, len(data), 0, 0)
    data_at = head + len(bank_data) + len(meta)
    segments = [(head, len(bank_data)), (head + len(bank_data), len(meta)), (0, 0), (0, 0), (data_at, len(data))]
    out = b'WBND' + struct.pack('<ii', 46, 44) + b''.join(struct.pack('<ii', o, n) for o, n in segments)
    return out + bank_data + meta + data


# ---------------------------------------------------------------- сборка

def main():
    write('Fonts/Characters.resx', resx(text_chars()))
    fonts = []
    for name, size in FONTS.items():
        fonts.append('Fonts/%s.spritefont' % name)
        write(fonts[-1], spritefont(size, 'Fonts/Characters.resx'))

    textures = []
    for name in sorted(load_names('Texture2D') | set(COMPUTED_TEXTURES)):
        w, h = TEXTURE_SIZES.get(name, (256, 256))
        textures.append(name + '.png')
        write(textures[-1], png(w, h, TEXTURE_COLORS.get(name, (0, 0, 0, 0))))
    write('Content.mgcb', mgcb(fonts, textures))

    for name in sorted(load_names('Video')):
        write(name + '.xnb', xnb('Microsoft.Xna.Framework.Media.VideoReader, HumansMustAnswer',
                                 struct.pack('<iii', VIDEO_MS, *VIDEO_SIZE)))

    for name, params in EFFECTS.items():
        code = mgfx(params, TECHNIQUES.get(name, 'Technique1'), SAMPLED.get(name))
        write(name + '.xnb', xnb('Microsoft.Xna.Framework.Content.EffectReader, MonoGame.Framework',
                                 struct.pack('<i', len(code)) + code))

    for n in LEVELS:
        for rel in ('Levels/RobotLevels/%d.txt', 'Levels/Decorations/%d.txt', 'Levels/LevelGeometry/%d_geom.txt'):
            if not os.path.exists(os.path.join(ROOT, rel % n)):  # готовые уровни не затираются
                write(rel % n, '')
    if not os.path.exists(os.path.join(ROOT, 'Levels/Dialogs/Dialogs.txt')):
        write('Levels/Dialogs/Dialogs.txt', '')

    write('Audio/endofspace.xgs', xgs())
    write('Audio/Sound Bank.xsb', xsb(cue_names(), 'Wave Bank'))
    write('Audio/Wave Bank.xwb', xwb('Wave Bank'))


if __name__ == '__main__':
    main()
