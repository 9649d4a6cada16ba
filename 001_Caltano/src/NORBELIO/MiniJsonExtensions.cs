/*
 * Extension methods that encode a Hashtable or string-to-string Dictionary as JSON through
 * MiniJSON, and decode a JSON string back, casting with as so a top-level value of another shape
 * gives null.
 */
using System.Collections;
using System.Collections.Generic;

namespace NORBELIO {
    public static class MiniJsonExtensions {
	    // hashtable
	    public static string toJson(this Hashtable obj) {
	        return MiniJSON.jsonEncode(obj);
	    }

	    // dictionary
	    public static string toJson(this Dictionary<string, string> obj) {
	        return MiniJSON.jsonEncode(obj);
	    }

	    // arraylist
	    public static ArrayList arrayListFromJson(this string json) {
	        return MiniJSON.jsonDecode(json) as ArrayList;
	    }

	    // hashtable
	    public static Hashtable hashtableFromJson(this string json) {
	        return MiniJSON.jsonDecode(json) as Hashtable;
	    }
	}
}
