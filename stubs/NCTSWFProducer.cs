// Stand-in for the commercial NCTSWFProducer library, which no package registry serves.
// It keeps the members that PayPal Button Creator calls and writes a plain, uncompressed SWF file:
// the movie's size, frame rate and background, and the frame's actions in one DoAction tag.
// It draws no image.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace NCTSWFProducer
{
    /// <summary>When an action runs; the stand-in writes every action into the frame.</summary>
    public enum EActionCondition
    {
    }

    /// <summary>A Flash movie of one or more frames.</summary>
    public class SWFMovie
    {
        private readonly int width;
        private readonly int height;
        private readonly double frameRate;
        private readonly Color background;
        private readonly List<SWFFrame> frames = new List<SWFFrame>();
        private string registeredName = string.Empty;
        private string registeredKey = string.Empty;

        public SWFMovie(int width, int height, double frameRate, Color background)
        {
            this.width = width;
            this.height = height;
            this.frameRate = frameRate;
            this.background = background;
        }

        /// <summary>Records the library's registration; the stand-in checks nothing.</summary>
        public void Register(string name, string key)
        {
            registeredName = name;
            registeredKey = key;
        }

        public void AddFrame(SWFFrame frame)
        {
            frames.Add(frame);
        }

        /// <summary>Writes the movie as an uncompressed SWF file.</summary>
        public void CreateMovie(string fileName)
        {
            MemoryStream body = new MemoryStream();
            WriteRect(body, width * 20, height * 20);
            int rate = (int)(frameRate * 256);
            body.WriteByte((byte)(rate & 0xff));
            body.WriteByte((byte)(rate >> 8));
            WriteUInt16(body, frames.Count);
            WriteTag(body, 9, new byte[] { background.R, background.G, background.B });
            foreach (SWFFrame frame in frames)
            {
                MemoryStream actions = new MemoryStream();
                foreach (SWFObject item in frame.Objects)
                {
                    foreach (SWFAction action in item.Actions)
                    {
                        byte[] bytes = action.GetBytes();
                        actions.Write(bytes, 0, bytes.Length);
                    }
                }
                actions.WriteByte(0);
                WriteTag(body, 12, actions.ToArray());
                WriteTag(body, 1, new byte[0]);
            }
            WriteTag(body, 0, new byte[0]);
            using (FileStream file = File.Create(fileName))
            {
                file.Write(Encoding.ASCII.GetBytes("FWS"), 0, 3);
                file.WriteByte(6);
                uint length = (uint)(8 + body.Length);
                file.Write(new byte[] { (byte)length, (byte)(length >> 8), (byte)(length >> 16), (byte)(length >> 24) }, 0, 4);
                body.WriteTo(file);
            }
        }

        /// <summary>Writes the frame size as a RECT of signed bit fields, in twips.</summary>
        private static void WriteRect(Stream stream, int xMax, int yMax)
        {
            int bits = 1;
            while ((1 << (bits - 1)) <= System.Math.Max(xMax, yMax))
            {
                bits++;
            }
            List<bool> values = new List<bool>();
            AddBits(values, bits, 5);
            foreach (int value in new int[] { 0, xMax, 0, yMax })
            {
                AddBits(values, value, bits);
            }
            for (int i = 0; i < values.Count; i += 8)
            {
                int b = 0;
                for (int j = 0; j < 8; j++)
                {
                    b = (b << 1) | (i + j < values.Count && values[i + j] ? 1 : 0);
                }
                stream.WriteByte((byte)b);
            }
        }

        private static void AddBits(List<bool> values, int value, int count)
        {
            for (int i = count - 1; i >= 0; i--)
            {
                values.Add(((value >> i) & 1) == 1);
            }
        }

        private static void WriteUInt16(Stream stream, int value)
        {
            stream.WriteByte((byte)(value & 0xff));
            stream.WriteByte((byte)((value >> 8) & 0xff));
        }

        /// <summary>Writes a tag with a short header, or a long one from 63 bytes on.</summary>
        private static void WriteTag(Stream stream, int code, byte[] data)
        {
            if (data.Length < 63)
            {
                WriteUInt16(stream, (code << 6) | data.Length);
            }
            else
            {
                WriteUInt16(stream, (code << 6) | 0x3f);
                WriteUInt16(stream, data.Length & 0xffff);
                WriteUInt16(stream, data.Length >> 16);
            }
            stream.Write(data, 0, data.Length);
        }
    }

    /// <summary>One frame of a movie.</summary>
    public class SWFFrame
    {
        internal readonly List<SWFObject> Objects = new List<SWFObject>();

        public SWFFrame(SWFMovie movie)
        {
        }

        public void AddObject(SWFObject item, int depth)
        {
            Objects.Add(item);
        }
    }

    /// <summary>An object placed on a frame, with the actions it runs.</summary>
    public class SWFObject
    {
        internal readonly List<SWFAction> Actions = new List<SWFAction>();

        public void AddAction(SWFAction action)
        {
            Actions.Add(action);
        }
    }

    /// <summary>An image placed on a frame; the stand-in does not draw it.</summary>
    public class SWFImage : SWFObject
    {
        public SWFImage(double x, double y, Bitmap image)
        {
        }
    }

    /// <summary>A list of ActionScript byte codes, written in call order.</summary>
    public class SWFAction
    {
        private readonly MemoryStream bytes = new MemoryStream();

        public SWFAction(EActionCondition condition)
        {
        }

        /// <summary>ActionPush of one string.</summary>
        public void PushString(string value)
        {
            byte[] text = Encoding.UTF8.GetBytes(value);
            bytes.WriteByte(0x96);
            bytes.WriteByte((byte)((text.Length + 2) & 0xff));
            bytes.WriteByte((byte)((text.Length + 2) >> 8));
            bytes.WriteByte(0);
            bytes.Write(text, 0, text.Length);
            bytes.WriteByte(0);
        }

        /// <summary>Sets a variable: pushes its name and value, then ActionSetVariable.</summary>
        public void SetVariable(string name, string value)
        {
            PushString(name);
            PushString(value);
            bytes.WriteByte(0x1d);
        }

        /// <summary>Defines a local variable: pushes its name and value, then ActionDefineLocal.</summary>
        public void CreateVariable(string name, string value)
        {
            PushString(name);
            PushString(value);
            bytes.WriteByte(0x3c);
        }

        /// <summary>Opens the address held in a variable: ActionGetVariable, a target, then ActionGetURL2.</summary>
        public void GotoURL(string variable, int method)
        {
            PushString(variable);
            bytes.WriteByte(0x1c);
            PushString("_self");
            bytes.WriteByte(0x9a);
            bytes.WriteByte(1);
            bytes.WriteByte(0);
            bytes.WriteByte((byte)method);
        }

        /// <summary>Writes an action's code as one byte.</summary>
        public void SingleAction(int code)
        {
            bytes.WriteByte((byte)code);
        }

        internal byte[] GetBytes()
        {
            return bytes.ToArray();
        }
    }
}
