/*
 * Persists four dictionaries as binary files under Application.persistentDataPath: user records,
 * per-user channel data, guide data and favourites, each in its own .bin file. Every Save method
 * serializes the whole dictionary with BinaryFormatter and replaces the file, and every getter
 * reopens and deserializes the whole file on each call through a formatter whose binder limits
 * which types can be created. Getters return an empty dictionary when the file is missing, and the
 * keyed getters return null when the key is absent. Nothing is cached, so a read after a save sees
 * the new contents.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

public class DataHandler : MonoBehaviour
{
	/// <summary>
	/// Resolves each type name in the stream: types of this assembly by name, and from the core
	/// library only System.String and names starting with System.Collections.Generic.; any other
	/// type aborts the read with a SerializationException.
	/// </summary>
	private sealed class SavedDataBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			string name = new AssemblyName(assemblyName).Name;
			if (name == typeof(DataHandler).Assembly.GetName().Name)
				return typeof(DataHandler).Assembly.GetType(typeName, true);
			if (name == typeof(string).Assembly.GetName().Name && (typeName.StartsWith("System.Collections.Generic.") || typeName == "System.String"))
				return typeof(string).Assembly.GetType(typeName, true);
			throw new SerializationException("Unexpected type in saved data: " + typeName);
		}
	}

	private static BinaryFormatter CreateReader()
	{
		// A new formatter per read; it is used only for reading, since the Save methods serialize
		// with a formatter that has no binder.
		return new BinaryFormatter { Binder = new SavedDataBinder() };
	}

	// ============================== Userinfo info file =====//

	public static void SaveUsersdata(Dictionary<string, USERDATA> report)
	{
		// FileMode.Create creates or truncates the file, so the saved dictionary replaces all
		// earlier contents; callers must pass the full set, not only changed entries.
		using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "USERDATA.bin"), FileMode.Create))
		{
			new BinaryFormatter().Serialize(stream, report);
		}
	}

	public static Dictionary<string, USERDATA> GetUsersdata()
	{
		Dictionary<string, USERDATA> getdata = new Dictionary<string, USERDATA>();

		if (File.Exists(Application.persistentDataPath + "/USERDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "USERDATA.bin"), FileMode.Open))
			{
				// The cast throws if the file holds a different root type; binder errors or a
				// damaged file reach the caller as exceptions.
				getdata = (Dictionary<string, USERDATA>)CreateReader().Deserialize(stream);
			}
		}
		return getdata;
	}

	// ============================== user all data  file =====//

	public static void SaveUsers_ChannelInfo(Dictionary<string, ServerAPIDATA> report)
	{
		using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "USERCHANNELDATA.bin"), FileMode.Create))
		{
			new BinaryFormatter().Serialize(stream, report);
		}
	}

	public static ServerAPIDATA GetChannelInfo(string username)
	{
		Dictionary<string, ServerAPIDATA> getdata = new Dictionary<string, ServerAPIDATA>();

		if (File.Exists(Application.persistentDataPath + "/USERCHANNELDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "USERCHANNELDATA.bin"), FileMode.Open))
			{
				getdata = (Dictionary<string, ServerAPIDATA>)CreateReader().Deserialize(stream);
			}
		}

		ServerAPIDATA channelData = null;
		// TryGetValue leaves channelData null when the username is absent, so with no file yet the
		// result is null.
		getdata.TryGetValue(username, out channelData);
		return channelData;

	}

	public static Dictionary<string, ServerAPIDATA> GetChannelInfo()
	{
		Dictionary<string, ServerAPIDATA> getdata = new Dictionary<string, ServerAPIDATA>();

		if (File.Exists(Application.persistentDataPath + "/USERCHANNELDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "USERCHANNELDATA.bin"), FileMode.Open))
			{
				getdata = (Dictionary<string, ServerAPIDATA>)CreateReader().Deserialize(stream);
			}
		}

		return getdata;
	}



	//================================epg=========================

	public static void SaveEPG(Dictionary<string, EPGDATA> report)
	{
		using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "EPGDATA.bin"), FileMode.Create))
		{
			new BinaryFormatter().Serialize(stream, report);
		}
	}

	public static EPGDATA GetEpgData(string username)
	{
		Dictionary<string, EPGDATA> getdata = new Dictionary<string, EPGDATA>();

		if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "EPGDATA.bin"), FileMode.Open))
			{
				getdata = (Dictionary<string, EPGDATA>)CreateReader().Deserialize(stream);
			}
		}
		EPGDATA epgData = null;
		getdata.TryGetValue(username, out epgData);


		return epgData;

	}

	public static Dictionary<string, EPGDATA> GetEpgInfo()
	{
		Dictionary<string, EPGDATA> getdata = new Dictionary<string, EPGDATA>();

		if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "EPGDATA.bin"), FileMode.Open))
			{
				getdata = (Dictionary<string, EPGDATA>)CreateReader().Deserialize(stream);
			}
		}

		return getdata;
	}

	//===========================Fav===========================


	public static Dictionary<string, FAVDATA> GetFavInfo()
	{
		Dictionary<string, FAVDATA> getdata = new Dictionary<string, FAVDATA>();

		if (File.Exists(Application.persistentDataPath + "/FAVDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "FAVDATA.bin"), FileMode.Open))
			{
				getdata = (Dictionary<string, FAVDATA>)CreateReader().Deserialize(stream);
			}
		}

		return getdata;
	}

	public static void SaveFav(Dictionary<string, FAVDATA> report)
	{
		using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "FAVDATA.bin"), FileMode.Create))
		{
			new BinaryFormatter().Serialize(stream, report);
		}
	}

	/// <summary>
	/// Same pattern as GetEpgData and GetChannelInfo: one full file read per lookup.
	/// </summary>
	public static FAVDATA GetFavData(string username)
	{
		Dictionary<string, FAVDATA> getdata = new Dictionary<string, FAVDATA>();

		if (File.Exists(Application.persistentDataPath + "/FAVDATA.bin"))
		{
			using (Stream stream = File.Open(Path.Combine(Application.persistentDataPath, "FAVDATA.bin"), FileMode.Open))
			{
				getdata = (Dictionary<string, FAVDATA>)CreateReader().Deserialize(stream);
			}
		}
		FAVDATA favData = null;
		getdata.TryGetValue(username, out favData);


		return favData;

	}
}
