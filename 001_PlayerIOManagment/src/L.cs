/*
 * Localisation: C gives the text shown for a key, as L.C(key) or key.C(). No language tables are
 * kept, so a key is its own text; any other value gives its ToString.
 */
public static class L {
	public static string C(this string key) {
		return key;
	}

	public static string C(object key) {
		return key.ToString();
	}
}
