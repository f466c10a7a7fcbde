// Stand-in for the UMP (Universal Media Player) asset: MediaTrackInfo, one audio or subtitle track of
// the playing media, as UniversalMediaPlayer lists them.
namespace UMP
{
    public class MediaTrackInfo
    {
        public MediaTrackInfo(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }
    }
}
