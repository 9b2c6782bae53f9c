using System;
using System.IO;
using System.Text;

namespace ContentGen
{
    /// <summary>
    /// Writes the blank placeholders that no content builder here can make, in the binary forms
    /// MonoGame 3.8.3 reads: a unit quad with a BasicEffect under every model name, the two GLSL
    /// effects, and each level's XACT engine settings, wave bank (one short silence) and sound bank
    /// (one cue per name in Audio/Level_N.txt, each playing that silence).
    /// Usage: ContentGen &lt;output Content folder&gt; &lt;folder holding Level_N.txt&gt;
    /// </summary>
    static class Program
    {
        static readonly string[] Models =
        {
            "jammer", "jammerSlot0", "jammerSlot1", "jammerSlot2", "jammerGtr", "jammerGtrSlot0",
            "jammerGtrSlot1", "jammerGtrSlot2", "jammerGtrSlot3", "gem", "gemSustain", "sustainBar",
            "panel", "panelHead", "panelTail", "channelBack", "elementEnergyBar", "elementEnergyBarHolder",
        };

        const string Header = "#ifdef GL_ES\nprecision mediump float;\nprecision mediump int;\n#endif\n";

        // SpriteBatch's own vertex stage feeds these varyings; the pixel stage halves the colour.
        const string DarkenPixel = Header + "uniform sampler2D ps_s0;\nvarying vec4 vFrontColor;\nvarying vec4 vTexCoord0;\n" +
            "void main()\n{\n    gl_FragColor = texture2D(ps_s0, vTexCoord0.xy) * vFrontColor * vec4(0.5, 0.5, 0.5, 1.0);\n}\n";

        const string AmbientPixel = Header + "void main()\n{\n    gl_FragColor = vec4(1.0, 1.0, 1.0, 1.0);\n}\n";

        // The matrix arrives as four rows of MonoGame's transposed copy; posFixup is set by MonoGame.
        const string AmbientVertex = Header + "uniform vec4 vs_uniforms_vec4[4];\nuniform vec4 posFixup;\nattribute vec4 vs_v0;\n" +
            "void main()\n{\n" +
            "    gl_Position = vec4(dot(vs_v0, vs_uniforms_vec4[0]), dot(vs_v0, vs_uniforms_vec4[1]), dot(vs_v0, vs_uniforms_vec4[2]), dot(vs_v0, vs_uniforms_vec4[3]));\n" +
            "    gl_Position.y = gl_Position.y * posFixup.y;\n    gl_Position.xy += posFixup.zw * gl_Position.ww;\n" +
            "    gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;\n}\n";

        static void Main(string[] args)
        {
            string root = args[0];
            foreach (string name in Models)
                Write(root, "Models/UI/" + name + ".xnb", Xnb(Model, "ModelReader", "StringReader", "VertexBufferReader", "IndexBufferReader", "BasicEffectReader", "VertexDeclarationReader"));
            Write(root, "Effects/Darken_1.xnb", Xnb(w => Effect(w, 0x4B524144, Darken), "EffectReader"));
            Write(root, "Effects/Ambient.xnb", Xnb(w => Effect(w, 0x424D4141, Ambient), "EffectReader"));
            for (int n = 1; n <= 10; n++)
            {
                string level = "Audio/Level_" + n + "/";
                Write(root, level + "JammerAudio_Level_" + n + ".xgs", Bytes(Settings));
                Write(root, level + "Wave Bank.xwb", Bytes(WaveBank));
                string[] cues = File.ReadAllLines(Path.Combine(args[1], "Level_" + n + ".txt"));
                Write(root, level + "Sound Bank.xsb", Bytes(w => SoundBank(w, cues)));
            }
        }

        static void Write(string root, string name, byte[] data)
        {
            string path = Path.Combine(root, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }

        static byte[] Bytes(Action<BinaryWriter> write)
        {
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
                write(writer);
            return stream.ToArray();
        }

        /// <summary>An XNB file: header, the named type readers, then the body (shared resource count, object, shared resources).</summary>
        static byte[] Xnb(Action<BinaryWriter> body, params string[] readers)
        {
            byte[] content = Bytes(w =>
            {
                w.Write7BitEncodedInt(readers.Length);
                foreach (string reader in readers)
                {
                    w.Write("Microsoft.Xna.Framework.Content." + reader);
                    w.Write(0);
                }
                body(w);
            });
            return Bytes(w =>
            {
                w.Write(Encoding.ASCII.GetBytes("XNBd"));
                w.Write((byte)5);
                w.Write((byte)0);
                w.Write(10 + content.Length);
                w.Write(content);
            });
        }

        static void Floats(BinaryWriter w, params float[] values)
        {
            foreach (float value in values) w.Write(value);
        }

        /// <summary>One bone, one mesh of one part: a unit quad facing +Z, with a white BasicEffect.</summary>
        static void Model(BinaryWriter w)
        {
            w.Write7BitEncodedInt(3);   // shared resources: vertex buffer, index buffer, effect
            w.Write7BitEncodedInt(1);   // ModelReader
            w.Write(1u);                // bones
            w.Write7BitEncodedInt(2);
            w.Write("Root");
            Floats(w, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
            w.Write((byte)0);           // no parent
            w.Write(0u);                // no children
            w.Write(1);                 // meshes
            w.Write7BitEncodedInt(2);
            w.Write("Quad");
            w.Write((byte)1);           // parent bone 0
            Floats(w, 0, 0, 0, 0.7072f);
            w.Write7BitEncodedInt(0);   // tag
            w.Write(1);                 // parts
            w.Write(0);                 // vertex offset
            w.Write(4);                 // vertices
            w.Write(0);                 // start index
            w.Write(2);                 // primitives
            w.Write7BitEncodedInt(0);   // tag
            w.Write7BitEncodedInt(1);
            w.Write7BitEncodedInt(2);
            w.Write7BitEncodedInt(3);
            w.Write((byte)1);           // root bone 0
            w.Write7BitEncodedInt(0);   // tag

            w.Write7BitEncodedInt(3);   // VertexBufferReader: position, normal, texture coordinate
            w.Write(32);
            w.Write(3);
            foreach (int[] element in new[] { new[] { 0, 2, 0 }, new[] { 12, 2, 3 }, new[] { 24, 1, 2 } })
            {
                w.Write(element[0]);
                w.Write(element[1]);
                w.Write(element[2]);
                w.Write(0);
            }
            w.Write(4u);
            Floats(w, -0.5f, 0.5f, 0, 0, 0, 1, 0, 0);
            Floats(w, 0.5f, 0.5f, 0, 0, 0, 1, 1, 0);
            Floats(w, -0.5f, -0.5f, 0, 0, 0, 1, 0, 1);
            Floats(w, 0.5f, -0.5f, 0, 0, 0, 1, 1, 1);

            w.Write7BitEncodedInt(4);   // IndexBufferReader: 16-bit, clockwise
            w.Write(true);
            w.Write(12);
            foreach (short index in new short[] { 0, 1, 2, 2, 1, 3 }) w.Write(index);

            w.Write7BitEncodedInt(5);   // BasicEffectReader
            w.Write("");                // no texture
            Floats(w, 1, 1, 1, 0, 0, 0, 0, 0, 0, 16, 1);
            w.Write(false);             // vertex colours
        }

        /// <summary>An MGFX (version 10, OpenGL) effect wrapped for EffectReader.</summary>
        static void Effect(BinaryWriter w, int key, Action<BinaryWriter> body)
        {
            byte[] mgfx = Bytes(m =>
            {
                m.Write(Encoding.ASCII.GetBytes("MGFX"));
                m.Write((byte)10);
                m.Write((byte)0);
                m.Write(key);
                body(m);
                m.Write(Encoding.ASCII.GetBytes("MGFX"));
            });
            w.Write7BitEncodedInt(0);   // shared resources
            w.Write7BitEncodedInt(1);
            w.Write(mgfx.Length);
            w.Write(mgfx);
        }

        static void Shader(BinaryWriter w, bool vertex, string glsl)
        {
            w.Write(vertex);
            w.Write(glsl.Length);
            w.Write(Encoding.ASCII.GetBytes(glsl));
        }

        /// <summary>A parameter with no annotations, elements or members.</summary>
        static void Parameter(BinaryWriter w, byte class_, byte type, string name, byte rows, byte columns)
        {
            w.Write(class_);
            w.Write(type);
            w.Write(name);
            w.Write("");
            w.Write(0);
            w.Write(rows);
            w.Write(columns);
            w.Write(0);
            w.Write(0);
        }

        static void Technique(BinaryWriter w, string name, int vertexShader, int pixelShader)
        {
            w.Write(1);
            w.Write(name);
            w.Write(0);
            w.Write(1);                 // one pass, no annotations, no render states
            w.Write("P0");
            w.Write(0);
            w.Write(vertexShader);
            w.Write(pixelShader);
            w.Write(new byte[3]);
        }

        /// <summary>One pixel shader sampling the sprite texture (parameter 0, "Texture").</summary>
        static void Darken(BinaryWriter w)
        {
            w.Write(0);                 // constant buffers
            w.Write(1);
            Shader(w, false, DarkenPixel);
            w.Write(new byte[] { 1, 0, 0, 0, 0 });  // one 2-D sampler, slot 0, no state
            w.Write("ps_s0");
            w.Write(new byte[] { 0, 0, 0 });        // its parameter; no constant buffers, no attributes
            w.Write(1);
            Parameter(w, 3, 7, "Texture", 0, 0);
            Technique(w, "Darken", -1, 0);
        }

        /// <summary>A vertex shader transforming by matWorldViewProj and a plain pixel shader.</summary>
        static void Ambient(BinaryWriter w)
        {
            w.Write(1);
            w.Write("vs_uniforms_vec4");
            w.Write((short)64);
            w.Write(1);
            w.Write(0);
            w.Write((ushort)0);
            w.Write(2);
            Shader(w, false, AmbientPixel);
            w.Write(new byte[3]);       // no samplers, constant buffers or attributes
            Shader(w, true, AmbientVertex);
            w.Write(new byte[] { 0, 1, 0, 1 });     // constant buffer 0, one attribute
            w.Write("vs_v0");
            w.Write(new byte[] { 0, 0, 0, 0 });     // position 0, location 0
            w.Write(1);
            Parameter(w, 2, 3, "matWorldViewProj", 4, 4);
            w.Write(new byte[64]);
            Technique(w, "AmbientLight", 1, 0);
        }

        /// <summary>XACT engine settings (.xgs, format 42): categories Global, Default and Music, no variables.</summary>
        static void Settings(BinaryWriter w)
        {
            string[] categories = { "Global", "Default", "Music" };
            w.Write(Encoding.ASCII.GetBytes("XGSF"));
            w.Write((ushort)45);
            w.Write((ushort)42);
            w.Write(new byte[11]);      // crc, timestamp, platform
            w.Write((ushort)categories.Length);
            w.Write(new byte[12]);      // variables, RPC curves, DSP presets and parameters
            w.Write(77);                // categories, after this header
            w.Write(new byte[20]);
            w.Write(77 + 10 * categories.Length);
            w.Write(new byte[16]);
            foreach (string category in categories)
                w.Write(new byte[] { 0xFF, 0, 0, 0, 0, 0, 0, 0, 0xB4, 2 });  // no limit or fades, 0 dB, public
            foreach (string category in categories)
                w.Write(Encoding.ASCII.GetBytes(category + "\0"));
        }

        /// <summary>In-memory wave bank (.xwb, version 46) named "Wave Bank" with 0.1 s of 16-bit mono silence.</summary>
        static void WaveBank(BinaryWriter w)
        {
            const int rate = 22050, length = rate / 10 * 2;
            w.Write(Encoding.ASCII.GetBytes("WBND"));
            w.Write(46);
            w.Write(44);
            foreach (int segment in new[] { 52, 96, 148, 24, 0, 0, 0, 0, 172, length }) w.Write(segment);
            w.Write(0);                 // flags
            w.Write(1);                 // entries
            w.Write(Name("Wave Bank"));
            w.Write(24);                // entry metadata size
            w.Write(0);                 // entry name size
            w.Write(4);                 // alignment
            w.Write(new byte[12]);      // compact format, build time
            w.Write(length / 2 << 4);   // duration in samples
            w.Write(1 << 2 | rate << 5 | 2 << 23 | 1 << 31);   // PCM, mono, block align 2, 16-bit
            w.Write(0);
            w.Write(length);
            w.Write(new byte[8]);       // no loop
            w.Write(new byte[length]);
        }

        static byte[] Name(string name)
        {
            byte[] bytes = new byte[64];
            Encoding.ASCII.GetBytes(name, 0, name.Length, bytes, 0);
            return bytes;
        }

        /// <summary>Sound bank (.xsb, format 43): one simple sound in category Music playing wave 0, one simple cue per name.</summary>
        static void SoundBank(BinaryWriter w, string[] cues)
        {
            byte[] names = Encoding.ASCII.GetBytes(string.Join("\0", cues) + "\0");
            const int waveBanks = 138, sound = waveBanks + 64, simpleCues = sound + 12;
            int cueNames = simpleCues + 5 * cues.Length;
            w.Write(Encoding.ASCII.GetBytes("SDBK"));
            w.Write((ushort)45);
            w.Write((ushort)43);
            w.Write(new byte[11]);      // crc, timestamp, platform
            w.Write((ushort)cues.Length);
            w.Write((ushort)0);         // complex cues
            w.Write((ushort)0);
            w.Write((ushort)cues.Length);
            w.Write((byte)1);           // wave banks
            w.Write((ushort)1);         // sounds
            w.Write((ushort)names.Length);
            w.Write((ushort)0);
            foreach (int offset in new[] { simpleCues, -1, cueNames, -1, -1, -1, waveBanks, -1, -1, sound }) w.Write(offset);
            w.Write(Name("Sound Bank"));
            w.Write(Name("Wave Bank"));
            w.Write((byte)0);           // simple sound
            w.Write((ushort)2);         // category Music
            w.Write((byte)0xB4);        // 0 dB
            w.Write((short)0);          // pitch
            w.Write((byte)0);           // priority
            w.Write((ushort)0);
            w.Write((ushort)0);         // track 0
            w.Write((byte)0);           // wave bank 0
            foreach (string cue in cues)
            {
                w.Write((byte)0);
                w.Write(sound);
            }
            w.Write(names);
        }
    }
}
