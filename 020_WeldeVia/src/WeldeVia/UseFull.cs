/*
 * Converts objects to byte arrays and back in three formats: plain XML via XmlSerializer, the same
 * XML gzip-compressed, and binary XML via DataContractSerializer. Bytes must be read back with the
 * format value they were written with. An unknown format value throws ArgumentOutOfRangeException
 * in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Xml.Serialization;

namespace weldevia
{
	using WeldeVia.Definitions.Common;

	using System.Runtime.Serialization;

	public class UseFull
	{
		public static byte[] ObjectToBytes<T>(T data, EnumSerialisationType enumSerialisationType)
		{
			MemoryStream memoryStream;
			MemoryStream destination;
			GZipStream gZipStream;
			switch (enumSerialisationType)
			{
			default:
				throw new ArgumentOutOfRangeException();
			case EnumSerialisationType.Xml:
			case EnumSerialisationType.XmlCompressed:
				{
					using (memoryStream = new MemoryStream())
					{
						XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
						xmlSerializer.Serialize(memoryStream, data);
						// Rewinding is needed before CopyTo, which copies from the current
						// position; the plain XML branch uses ToArray, which ignores the position.
						memoryStream.Position = 0L;
						byte[] result;
						if (enumSerialisationType != EnumSerialisationType.XmlCompressed)
						{
							result = memoryStream.ToArray();
						}
						else
						{
							using (destination = new MemoryStream())
							{
								// The gzip stream must be disposed before ToArray so its final
								// block is written. Disposing it also closes destination, but
								// ToArray still works on a closed MemoryStream.
								using (gZipStream = new GZipStream(destination, CompressionMode.Compress))
								{
									memoryStream.CopyTo(gZipStream);
								}
								result = destination.ToArray();
							}
						}
						return result;
					}
				}
			case EnumSerialisationType.Binary:
				{
					using (MemoryStream memoryStream2 = new MemoryStream())
					{
						DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));
						// The binary writer is disposed before ToArray so all buffered output
						// reaches the stream.
						using (XmlDictionaryWriter binaryWriter = XmlDictionaryWriter.CreateBinaryWriter(memoryStream2))
						{
							dataContractSerializer.WriteObject(binaryWriter, data);
						}
						return memoryStream2.ToArray();
					}
				}
			}
		}

		public static T BytesToObject<T>(byte[] bytes, EnumSerialisationType enumSerialisationType)
		{
			T result = default(T);
			Stream serializationStream;
			switch (enumSerialisationType)
			{
			default:
				throw new ArgumentOutOfRangeException();
			case EnumSerialisationType.XmlCompressed:
				// Decompresses into a fresh stream, which the shared XmlSerializer code after the
				// switch then reads and disposes.
				serializationStream = new MemoryStream();
				using (MemoryStream stream = new MemoryStream(bytes))
				{
					using (GZipStream gZipStream = new GZipStream(stream, CompressionMode.Decompress))
					{
						gZipStream.CopyTo(serializationStream);
					}
				}
				break;
			case EnumSerialisationType.Xml:
				serializationStream = new MemoryStream(bytes);
				break;
			case EnumSerialisationType.Binary:
				{
					DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));
					using (MemoryStream serializationStream2 = new MemoryStream(bytes))
					{
						// Max quotas lift the binary reader's size limits, so large payloads are
						// not rejected.
						using (XmlDictionaryReader binaryReader = XmlDictionaryReader.CreateBinaryReader(serializationStream2, XmlDictionaryReaderQuotas.Max))
						{
							result = (T)dataContractSerializer.ReadObject(binaryReader);
						}
					}
					return result;
				}
			}

			using (serializationStream)
			{
				// Rewinding matters for the decompressed stream, whose position stands at the end
				// after CopyTo.
				serializationStream.Position = 0L;
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				object obj = xmlSerializer.Deserialize(serializationStream);
				Type typeFromHandle = typeof(T);
				// The result is kept only when the runtime type equals T exactly; an object of a
				// derived type leaves default(T).
				if (obj.GetType() == typeFromHandle)
				{
					result = (T)obj;
				}
			}
			return result;
		}
	}
}
