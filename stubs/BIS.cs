// Stand-in for the BIS library: it carries only the LOD resolutions over;
// points, faces and selections are not converted.
using System.IO;

namespace BIS
{
    public class ODOL
    {
        internal float[] resolutions;

        public ODOL(string fileName)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                reader.ReadBytes(4);
                int version = reader.ReadInt32();
                if (version >= 59) reader.ReadUInt32();
                if (version >= 58) while (reader.ReadByte() != 0) { }
                resolutions = new float[reader.ReadInt32()];
                for (int i = 0; i < resolutions.Length; i++) resolutions[i] = reader.ReadSingle();
            }
        }
    }

    public class MLOD
    {
        float[] resolutions;

        public MLOD(ODOL odol)
        {
            resolutions = odol.resolutions;
        }

        public void writeToFile(string fileName)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write("MLOD".ToCharArray());
                writer.Write(257);
                writer.Write(resolutions.Length);
                foreach (float resolution in resolutions)
                {
                    writer.Write("P3DM".ToCharArray());
                    foreach (int value in new[] { 28, 256, 0, 0, 0, 0 }) writer.Write(value);
                    writer.Write("TAGG\u0001#EndOfFile#\0".ToCharArray());
                    writer.Write(0);
                    writer.Write(resolution);
                }
            }
        }
    }
}
