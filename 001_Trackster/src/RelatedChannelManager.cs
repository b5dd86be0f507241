using System.Collections.Generic;
namespace Trackster { public static class RelatedChannelManager { public class Channel {} public class RelatedData { public Channel Channel; } public static IEnumerable<RelatedData> GetRelatedChannel(string id, int limit) { yield break; } } }
