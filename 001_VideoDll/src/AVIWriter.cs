/*
 * Builds an uncompressed AVI file in one pass. Every RIFF header is written with fixed sizes and
 * zeroed counts, each frame is appended as a '00db' chunk in the movi list, and at the end the
 * writer seeks back to fill in the counts and sizes. The frame bitmap returned by Create is shared
 * state: callers draw into it directly or through LoadFrame, then call AddFrame. Calls must go
 * Create, then any number of LoadFrame/AddFrame pairs, then Close once. BinaryWriter writes
 * little-endian integers, which matches RIFF.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace VideoDll
{
    /// <summary>
    /// Writes an uncompressed AVI (RIFF, one video stream of 24-bit DIB frames). Create opens the
    /// file and hands back the frame bitmap; LoadFrame draws an image into it and AddFrame writes
    /// it as the next frame, its rows in the order they stand (DIB frames are stored bottom-up);
    /// Close writes the index and the counts.
    /// </summary>
    public class AVIWriter
    {
        private BinaryWriter writer;
        private Bitmap frame;
        private int width;
        private int height;
        private int frames;
        private long moviStart;
        /// <summary>
        /// Holds one entry per AddFrame: the chunk's offset from the 'movi' fourcc and its byte
        /// length, which Close writes into idx1. Its count always equals frames.
        /// </summary>
        private readonly List<int[]> index = new List<int[]>();

        public Bitmap Create(string fileName, int rate, int width, int height)
        {
            this.width = width;
            this.height = height;
            frame = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            writer = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite));
            // Every frame has the same byte size, so this value also serves as the suggested
            // buffer size and the image size in the headers.
            int frameSize = FrameSize();
            Tag("RIFF"); writer.Write(0); Tag("AVI ");
            Tag("LIST"); writer.Write(192); Tag("hdrl");
            Tag("avih"); writer.Write(56);
            // Microseconds per frame, so rate 25 gives 40000. The 0x10 flag marks the file as
            // having an idx1 index. Total frames is written as 0 here, and Close patches it at
            // offset 48.
            writer.Write(1000000 / Math.Max(rate, 1)); writer.Write(frameSize * rate); writer.Write(0); writer.Write(0x10);
            writer.Write(0); writer.Write(0); writer.Write(1); writer.Write(frameSize);
            writer.Write(width); writer.Write(height); writer.Write(new byte[16]);
            Tag("LIST"); writer.Write(116); Tag("strl");
            Tag("strh"); writer.Write(56);
            Tag("vids"); Tag("DIB "); writer.Write(0); writer.Write(0); writer.Write(0);
            writer.Write(1); writer.Write(rate); writer.Write(0); writer.Write(0); writer.Write(frameSize);
            writer.Write(-1); writer.Write(0);
            writer.Write((short)0); writer.Write((short)0); writer.Write((short)width); writer.Write((short)height);
            Tag("strf"); writer.Write(40);
            writer.Write(40); writer.Write(width); writer.Write(height); writer.Write((short)1); writer.Write((short)24);
            writer.Write(0); writer.Write(frameSize); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
            // The movi LIST size is unknown until Close, which patches it at moviStart - 4. With
            // the fixed header sizes written above, moviStart is always 220.
            Tag("LIST"); writer.Write(0);
            moviStart = writer.BaseStream.Position;
            Tag("movi");
            return frame;
        }

        public void LoadFrame(Bitmap image)
        {
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.DrawImage(image, new Rectangle(0, 0, width, height));
            }
        }

        public void AddFrame()
        {
            BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // Each row is padded to a multiple of 4 bytes, so this is the padded row length. The
            // padding bytes after width * 3 stay zero in the buffer.
            int rowSize = FrameSize() / height;
            byte[] bytes = new byte[FrameSize()];
            for (int y = 0; y < height; y++)
            {
                // Copies row by row because the bitmap's Stride need not equal rowSize. Row y
                // lands at offset y * rowSize in the chunk.
                System.Runtime.InteropServices.Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), bytes, y * rowSize, width * 3);
            }
            frame.UnlockBits(data);
            // The offset is taken before the chunk tag and counted from the 'movi' fourcc, so the
            // first frame gets 4.
            index.Add(new int[] { (int)(writer.BaseStream.Position - moviStart), bytes.Length });
            Tag("00db"); writer.Write(bytes.Length); writer.Write(bytes);
            frames++;
        }

        public void Close()
        {
            long moviEnd = writer.BaseStream.Position;
            Tag("idx1"); writer.Write(index.Count * 16);
            foreach (int[] entry in index)
            {
                // The 0x10 flag marks every frame as a key frame, which holds because each frame
                // is a complete uncompressed image.
                Tag("00db"); writer.Write(0x10); writer.Write(entry[0]); writer.Write(entry[1]);
            }
            long end = writer.BaseStream.Position;
            // The RIFF size leaves out the 8 bytes of the 'RIFF' tag and the size field itself.
            // Offsets 48 and 140 are the total-frame fields of avih and strh, fixed by the header
            // layout in Create.
            Patch(4, (int)(end - 8));
            Patch(48, frames);
            Patch(140, frames);
            // The movi size counts from the 'movi' fourcc up to where idx1 begins.
            Patch(moviStart - 4, (int)(moviEnd - moviStart));
            writer.Close();
        }

        private int FrameSize()
        {
            // For example, width 101 gives 303 bytes per row, padded to 304, then multiplied by
            // height.
            return ((width * 3 + 3) / 4) * 4 * height;
        }

        private void Tag(string fourcc)
        {
            writer.Write(Encoding.ASCII.GetBytes(fourcc));
        }

        private void Patch(long position, int value)
        {
            writer.BaseStream.Position = position;
            writer.Write(value);
            // Seeks back to the end so that any later write appends instead of overwriting header
            // bytes.
            writer.BaseStream.Position = writer.BaseStream.Length;
        }
    }
}
