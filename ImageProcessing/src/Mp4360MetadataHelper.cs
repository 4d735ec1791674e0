/*
 * Adds a spherical-video XMP box to the first video track of an MP4 file and rewrites the file in
 * place. AddVr360MetadataToMp4Video uses LoadAtom to walk the top-level boxes until it finds moov,
 * then scans moov's children and uses IsTrakVideo to pick the first trak whose handler is video.
 * It builds a temporary copy with larger moov and trak size fields and a uuid box appended at the
 * end of that trak. ShiftChunkOffsets then patches the copy's chunk offsets, because data behind
 * the trak has moved. The temporary file finally replaces the original.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ImageProcessing
{
    public class Mp4360MetadataHelper
    {
        /// <summary>
        /// Every box header is read and written as a 4-byte big-endian size followed by a 4-byte
        /// type, and the size includes those 8 header bytes.
        /// </summary>
        public static void AddVr360MetadataToMp4Video(
            string videoFilename,
            bool is3D)
        {
            // StereoMode is the only varying field: "top-bottom" when is3D is true, "mono"
            // otherwise.
            string xmpString = string.Format(
@"<rdf:SphericalVideo xmlns:GSpherical='http://ns.google.com/videos/1.0/spherical/'
  xmlns:rdf='http://www.w3.org/1999/02/22-rdf-syntax-ns#'>
  <GSpherical:Spherical>true</GSpherical:Spherical>
  <GSpherical:Stitched>true</GSpherical:Stitched>
  <GSpherical:StitchingSoftware>Photo Both Upload</GSpherical:StitchingSoftware>
  <GSpherical:ProjectionType>equirectangular</GSpherical:ProjectionType>
  <GSpherical:StereoMode>{0}</GSpherical:StereoMode>
</rdf:SphericalVideo>", is3D ? "top-bottom" : "mono");

            // Both streams are declared outside the try block so that finally can close whichever
            // one is still open.
            FileStream sourceStream = null;
            FileStream destinationStream = null;
            // The temporary name is the original name followed by the current tick count and
            // ".mp4", so it sits in the same directory as the original.
            string tmpVideoFilename = videoFilename + DateTime.Now.Ticks.ToString() + ".mp4";
            try
            {
                sourceStream = new FileStream(videoFilename, FileMode.Open, FileAccess.Read);
                Mp4Atom moovAtom = null;
                // Walks sibling boxes by jumping from each box's start to start plus size. The
                // walk stops at moov, or when fewer than 8 header bytes remain.
                while(true)
                {
                    Mp4Atom mp4Atom = LoadAtom(sourceStream);
                    if(mp4Atom != null)
                    {
                        if(mp4Atom.Name == "moov")
                        {
                            moovAtom = mp4Atom;
                            break;
                        }
                        else
                        {
                            sourceStream.Seek(mp4Atom.Position + mp4Atom.Size, SeekOrigin.Begin);
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                if(moovAtom != null)
                {
                    // Skips moov's 8-byte header so the next read lands on its first child.
                    sourceStream.Seek(moovAtom.Position + 8, SeekOrigin.Begin);
                    long moovEndPosition = moovAtom.Position + moovAtom.Size;
                    Mp4Atom trakAtom = null;
                    while (true)
                    {
                        Mp4Atom mp4Atom = LoadAtom(sourceStream);
                        if (mp4Atom != null)
                        {
                            // IsTrakVideo moves the stream position, so the branches below reseek
                            // from the box's own position instead of relying on where the stream
                            // was left.
                            if (mp4Atom.Name == "trak" && IsTrakVideo(sourceStream, mp4Atom))
                            {
                                trakAtom = mp4Atom;
                                break;
                            }
                            else if(mp4Atom.Position + mp4Atom.Size < moovEndPosition)
                            {
                                sourceStream.Seek(mp4Atom.Position + mp4Atom.Size, SeekOrigin.Begin);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (trakAtom != null)
                    {
                        // A 16-byte identifier written right after the "uuid" type, as a uuid box
                        // requires.
                        byte[] uuid = new byte[] { 0xFF, 0xCC, 0x82, 0x63,
                            0xF8, 0x55, 0x4A, 0x93,
                            0x88, 0x14, 0x58, 0x7A,
                            0x02, 0x52, 0x1F, 0xDD };

                        byte[] xmpData = Encoding.UTF8.GetBytes(xmpString);
                        // if last character is 0x00, do not write it
                        int xmpLength = xmpData.Length;
                        if(xmpData[xmpData.Length - 1] == 0)
                        {
                            xmpLength = xmpData.Length - 1;
                        }
                    
                        // Box size is 4 size bytes, 4 type bytes, 16 identifier bytes, then the
                        // payload. A 500-byte payload gives 8 + 16 + 500 = 524.
                        int xmpAtomSize = 8 + uuid.Length + xmpLength;

                        destinationStream = new FileStream(tmpVideoFilename, FileMode.Create, FileAccess.ReadWrite);
                        // Everything before moov is copied unchanged; media data after moov moves
                        // by the new box's size, and its chunk offsets are shifted below.
                        CopyData(sourceStream, destinationStream, 0, moovAtom.Position);
                        // Writes moov's enlarged size in place of its old size field. The next
                        // copy starts at Position + 4 so that old field is skipped.
                        WriteInt32(destinationStream, moovAtom.Size + xmpAtomSize);
                        CopyData(sourceStream, destinationStream, moovAtom.Position + 4, trakAtom.Position);
                        // The trak that contains the new box grows by the same amount as moov.
                        WriteInt32(destinationStream, trakAtom.Size + xmpAtomSize);
                        // Copies the rest of the trak, so the new box lands right after the trak's
                        // last child.
                        CopyData(sourceStream, destinationStream, trakAtom.Position + 4, trakAtom.Position + trakAtom.Size);
                        WriteInt32(destinationStream, xmpAtomSize);
                        destinationStream.Write(Encoding.ASCII.GetBytes("uuid"), 0, 4);
                        destinationStream.Write(uuid, 0, uuid.Length);
                        destinationStream.Write(xmpData, 0, xmpLength);
                        // Everything after the trak, including media data that follows moov, is
                        // copied and ends up xmpAtomSize bytes later.
                        CopyData(sourceStream, destinationStream, trakAtom.Position + trakAtom.Size, sourceStream.Length);
                        // The copy's moov starts where the original's did, because nothing before
                        // it changed, and its children now end xmpAtomSize bytes later. Any offset
                        // at or past the old moov start is treated as moved.
                        ShiftChunkOffsets(destinationStream, moovAtom.Position + 8, moovAtom.Position + moovAtom.Size + xmpAtomSize, moovAtom.Position, xmpAtomSize);

                        // The files are closed and the references cleared before the delete and
                        // rename, so finally does not close them a second time.
                        destinationStream.Close();
                        sourceStream.Close();
                        destinationStream = null;
                        sourceStream = null;
                        File.Delete(videoFilename);
                        File.Move(tmpVideoFilename, videoFilename);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // If no moov or no video trak is found, only the source was opened, no temporary
                // file exists, and the original is left untouched.
                if(sourceStream != null)
                {
                    sourceStream.Close();
                }
                if (destinationStream != null)
                {
                    destinationStream.Close();
                }
            }
        }

        /// <summary>
        /// Header of one box: Size as stored (header included), the 4-character type in Name, and
        /// the stream offset of the box's first byte in Position.
        /// </summary>
        public class Mp4Atom
        {
            public int Size { get; set; }
            public string Name { get; set; }
            public long Position { get; set; }
        }

        /// <summary>
        /// Reads 8 header bytes at the current position and leaves the stream just after them. It
        /// returns null when either 4-byte read comes up short, which ends every box walk.
        /// </summary>
        private static Mp4Atom LoadAtom(Stream stream)
        {
            long startPosition = stream.Position;
            byte[] temp = new byte[4];
            int read = stream.Read(temp, 0, 4);
            if(read != 4)
                return null;
            // Big-endian size: bytes 00 00 01 2C give 300.
            int size = (temp[0] << 24) | (temp[1] << 16) | (temp[2] << 8) | temp[3];

            read = stream.Read(temp, 0, 4);
            if (read != 4)
                return null;
            string name = Encoding.ASCII.GetString(temp, 0, 4);
            return new Mp4Atom { Position = startPosition, Name = name, Size = size };
        }

        /// <summary>
        /// Walks the trak's children to mdia, then scans from just after mdia's header to find
        /// hdlr. Returns true only when the handler type reads "vide"; it leaves the stream at an
        /// arbitrary position.
        /// </summary>
        private static bool IsTrakVideo(Stream stream, Mp4Atom trakAtom)
        {
            stream.Seek(trakAtom.Position + 8, SeekOrigin.Begin);
            Mp4Atom mdiaAtom = null;
            while (true)
            {
                Mp4Atom mp4Atom = LoadAtom(stream);
                if (mp4Atom != null)
                {
                    if (mp4Atom.Name == "mdia")
                    {
                        mdiaAtom = mp4Atom;
                        break;
                    }
                    else
                    {
                        stream.Seek(mp4Atom.Position + mp4Atom.Size, SeekOrigin.Begin);
                    }
                }
                else
                {
                    break;
                }
            }

            if(mdiaAtom != null)
            {
                Mp4Atom hdlrAtom = null;
                while (true)
                {
                    Mp4Atom mp4Atom = LoadAtom(stream);
                    if (mp4Atom != null)
                    {
                        if (mp4Atom.Name == "hdlr")
                        {
                            hdlrAtom = mp4Atom;
                            break;
                        }
                        else
                        {
                            stream.Seek(mp4Atom.Position + mp4Atom.Size, SeekOrigin.Begin);
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                if (hdlrAtom != null)
                {
                    // Skips hdlr's 8-byte header, its 4 version and flags bytes and 4 predefined
                    // bytes to reach the handler type.
                    stream.Seek(hdlrAtom.Position + 8 + 8, SeekOrigin.Begin);
                    byte[] temp = new byte[4];
                    int read = stream.Read(temp, 0, 4);
                    string type = Encoding.ASCII.GetString(temp, 0, 4);
                    if(type == "vide")
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds shift to each chunk offset (stco, co64) of the traks in [start, end) that points at
        /// or past from, the old position of moov.
        /// </summary>
        private static void ShiftChunkOffsets(Stream stream, long start, long end, long from, int shift)
        {
            // Each pass needs at least 8 bytes left in the range for a header.
            for (long position = start; position + 8 <= end; )
            {
                stream.Seek(position, SeekOrigin.Begin);
                Mp4Atom mp4Atom = LoadAtom(stream);
                // A size below 8 cannot hold its own header, and adding it to position would not
                // advance past the box.
                if (mp4Atom.Size < 8)
                    break;
                // Container boxes are searched recursively between the end of their header and
                // their end, which is how the sample tables inside each trak are reached.
                if (mp4Atom.Name == "trak" || mp4Atom.Name == "mdia" || mp4Atom.Name == "minf" || mp4Atom.Name == "stbl")
                {
                    ShiftChunkOffsets(stream, position + 8, position + mp4Atom.Size, from, shift);
                }
                else if (mp4Atom.Name == "stco" || mp4Atom.Name == "co64")
                {
                    // A full box: 4 version/flags bytes, the entry count, then the offsets.
                    int width = mp4Atom.Name == "stco" ? 4 : 8;
                    // Skips the 8-byte header and 4 version and flags bytes to reach the entry
                    // count.
                    stream.Seek(position + 12, SeekOrigin.Begin);
                    long count = ReadBigEndian(stream, 4);
                    for (long i = 0; i < count; i++)
                    {
                        // After each read the stream sits on the next entry. A patched entry is
                        // rewritten in place, so the stream ends up there again. For example, with
                        // from 4000 and shift 524, an offset of 5000 becomes 5524 and an offset of
                        // 3000 is left alone.
                        long offset = ReadBigEndian(stream, width);
                        if (offset >= from)
                        {
                            stream.Seek(-width, SeekOrigin.Current);
                            for (int b = width - 1; b >= 0; b--)
                                stream.WriteByte((byte)((offset + shift) >> (8 * b)));
                        }
                    }
                }
                // Moves to the next sibling inside the range.
                position += mp4Atom.Size;
            }
        }

        /// <summary>
        /// Builds the value most significant byte first. With width 4, bytes 00 00 13 88 give 5000.
        /// </summary>
        private static long ReadBigEndian(Stream stream, int width)
        {
            long value = 0;
            for (int b = 0; b < width; b++)
                value = (value << 8) | (byte)stream.ReadByte();
            return value;
        }

        /// <summary>
        /// Writes the value as 4 big-endian bytes, the same order LoadAtom reads sizes in.
        /// </summary>
        private static void WriteInt32(Stream stream, int i)
        {
            byte[] temp = new byte[4];
            temp[0] = (byte)((i & 0xFF000000) >> 24);
            temp[1] = (byte)((i & 0x00FF0000) >> 16);
            temp[2] = (byte)((i & 0x0000FF00) >> 8);
            temp[3] = (byte)(i & 0x000000FF);
            stream.Write(temp, 0, 4);
        }

        /// <summary>
        /// Copies the source range from startPosition up to, but not including, endPosition,
        /// writing at the destination's current position in pieces of up to 1024 bytes. For
        /// example, 2500 bytes go as 1024, 1024 and 452. An empty range writes nothing and returns.
        /// </summary>
        private static void CopyData(Stream sourceStream, Stream destStream, long startPosition, long endPosition)
        {
            long length = endPosition - startPosition;
            sourceStream.Seek(startPosition, SeekOrigin.Begin);
            byte[] temp = new byte[1024];
            long remaining = length;
            while (true)
            {
                int bytesToRead = (int)Math.Min(temp.Length, remaining);
                int read = sourceStream.Read(temp, 0, bytesToRead);
                if (read == bytesToRead)
                {
                    destStream.Write(temp, 0, bytesToRead);
                    remaining -= bytesToRead;
                }
                else
                {
                    // A short read throws here, which stops the rewrite before the original file
                    // is deleted.
                    throw new Exception(string.Format("End of stream. Start: {0}, Remaining: {1}", startPosition, remaining));
                }
                if (remaining == 0)
                {
                    break;
                }
            }
        }
    }
}
