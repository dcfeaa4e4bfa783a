/*
 * Builds parameterised SQL from a singly linked chain of fragments, each holding template text and
 * its own argument values. Append walks to the tail and clears cached output. GetSql or
 * GetArguments then build once, joining fragments with newlines and collecting arguments in order.
 * When a fragment begins with the same fixed string as the one before it, its start is replaced.
 * Static helpers also split text into a ConnectionInfo and turn one back into text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

public sealed class QueryBuilder2 {
	/// <summary>
	/// The pattern texts come from IntegrityChecker.auu; ParseQuery needs this one to match and
	/// reads its first group.
	/// </summary>
	public static readonly Regex SqlPrefixPattern = new Regex(IntegrityChecker.auu(1244152675), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

	public static readonly Regex ClauseSeparatorPattern = new Regex(IntegrityChecker.auu(1244152578), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

	public static readonly Regex LeadingKeywordPattern = new Regex(IntegrityChecker.auu(1244152634), RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

	/// <summary>
	/// RightToLeft makes Match scan from the end of the input, so it returns the last match rather
	/// than the first.
	/// </summary>
	public static readonly Regex TrailingKeywordPattern = new Regex(IntegrityChecker.auu(1244152783), RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.RightToLeft);

	/// <summary>
	/// FormatTemplate sends every match of this pattern through its evaluator.
	/// </summary>
	public static readonly Regex PlaceholderPattern = new Regex(IntegrityChecker.auu(1244152789), RegexOptions.Compiled);

	public static readonly Regex ClauseBreakPattern = new Regex(IntegrityChecker.auu(1244152804), RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

	public static readonly Regex KeywordPattern = new Regex(IntegrityChecker.auu(1244152744), RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

	public static Regex TrailingClausePattern = new Regex(IntegrityChecker.auu(1244152762), RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.RightToLeft);

	/// <summary>
	/// Values for this fragment's own template, consumed by FormatTemplate.
	/// </summary>
	private object[] arguments;

	/// <summary>
	/// finalSql and finalArguments cache the last Build; a null finalSql means the cache must be
	/// rebuilt.
	/// </summary>
	private object[] finalArguments;

	/// <summary>
	/// Next fragment in the chain; null at the tail.
	/// </summary>
	private QueryBuilder2 next;

	private string sql;

	private string finalSql;

	public QueryBuilder2() {
	}

	public QueryBuilder2(string sql, params object[] args) {
		this.sql = sql;
		this.arguments = args;
	}

	public static string TrimLeadingKeyword(string text) {
		text = text.Trim();
		// Text that already starts with the fixed string is returned trimmed, with no pattern
		// needed.
		if (text.IndexOf(IntegrityChecker.auu(1244165051)) == 0) {
			return text;
		}
		// Without a match the input is rejected; with one, match.Length characters are dropped
		// from the front.
		Match match = TrailingClausePattern.Match(text);
		if (!match.Success) {
			throw new ArgumentException(IntegrityChecker.auu(1244152925));
		}
		text = text.Substring(match.Length);
		return text;
	}

	public static ConnectionInfo ParseQuery(string text) {
		ConnectionInfo info = new ConnectionInfo();
		// Server keeps the whole input; the other fields come from cutting it up.
		info.Server = text;
		Match match = SqlPrefixPattern.Match(text);
		if (!match.Success) {
			throw new ArgumentException(IntegrityChecker.auu(1244152956));
		}
		info.UserName = match.Groups[1].Value;
		text = text.Substring(match.Length);
		// Everything after the prefix match is kept; if the separator matches, the part before it
		// becomes Database and the matched text is stored as Password.
		match = ClauseSeparatorPattern.Match(text);
		if (match.Success) {
			text = text.Substring(0, match.Index);
			info.Password = match.Groups[0].Value;
		}
		info.Database = text;
		return info;
	}

	public static string FormatParsedQuery(ConnectionInfo info) {
		// Only Database is used; the other fields are ignored.
		string result = IntegrityChecker.auu(1244152849) + info.Database;
		return result;
	}

	public string GetSql() {
		// Build does nothing while the cache is valid, so repeated calls return the same string
		// and the same array instance.
		this.Build();
		return this.finalSql;
	}

	public object[] GetArguments() {
		this.Build();
		object[] result = this.finalArguments;
		return result;
	}

	private void Build() {
		if (this.finalSql == null) {
			StringBuilder stringBuilder = new StringBuilder();
			List<object> list = new List<object>();
			// The walk starts with no previous fragment, so the head's leading text is never
			// replaced.
			this.Build(stringBuilder, list, null);
			this.finalSql = stringBuilder.ToString();
			this.finalArguments = list.ToArray();
		}
	}

	public QueryBuilder2 Append(QueryBuilder2 fragment) {
		// Recursing to the tail keeps fragments in append order; each call costs time linear in
		// the chain length.
		if (this.next != null) {
			this.next.Append(fragment);
		} else {
			this.next = fragment;
		}
		// Clears the cache of every fragment this call passed through, including the head.
		this.finalSql = null;
		return this;
	}

	public QueryBuilder2 Append(string text, params object[] args) {
		return this.Append(new QueryBuilder2(text, args));
	}

	private static bool StartsWithKeyword(QueryBuilder2 fragment, string keyword) {
		// A null fragment or null SQL never counts as starting with the keyword; the comparison
		// ignores case.
		return fragment != null && fragment.sql != null && fragment.sql.StartsWith(keyword, StringComparison.InvariantCultureIgnoreCase);
	}

	private void Build(StringBuilder builder, List<object> collected, QueryBuilder2 previous) {
		if (!string.IsNullOrEmpty(this.sql)) {
			// A newline goes only between emitted fragments, never before the first.
			if (builder.Length > 0) {
				builder.Append('\n');
			}
			// Arguments are collected during formatting, so their order follows fragment order and
			// then token order.
			string text = FormatTemplate(this.sql, this.arguments, collected);
			// The checks read the raw sql of both fragments, but the cut applies to the formatted
			// text: six characters are replaced here, nine and four in the next two checks.
			if (StartsWithKeyword(previous, IntegrityChecker.auu(1244152893)) && StartsWithKeyword(this, IntegrityChecker.auu(1244152893))) {
				text = IntegrityChecker.auu(1244145355) + text.Substring(6);
			}
			if (StartsWithKeyword(previous, IntegrityChecker.auu(1244152435)) && StartsWithKeyword(this, IntegrityChecker.auu(1244152435))) {
				text = IntegrityChecker.auu(1244147553) + text.Substring(9);
			}
			if (StartsWithKeyword(previous, IntegrityChecker.auu(1244153032)) && StartsWithKeyword(this, IntegrityChecker.auu(1244153032))) {
				text = IntegrityChecker.auu(1244147553) + text.Substring(4);
			}
			builder.Append(text);
		}
		if (this.next != null) {
			// This fragment is passed as previous even when its SQL was null, which stops the next
			// fragment from matching against it.
			this.next.Build(builder, collected, this);
		}
	}

	public QueryBuilder2 AppendInList(object[] items) {
		// Each item becomes a numbered parameter (@0, @1, ...) and is passed as an argument.
		QueryBuilder2 result = this.Append(new QueryBuilder2(IntegrityChecker.auu(1244152435) + string.Join(IntegrityChecker.auu(1244147553), items.Select((object item, int index) => "@" + index).ToArray()), items));
		return result;
	}

	/// <summary>
	/// Numbered tokens add the chosen argument; plain tokens take the argument at the number of
	/// tokens before them in this template.
	/// </summary>
	public static string FormatTemplate(string template, object[] args, List<object> collected) {
		// position counts the tokens handled so far in this template and picks the argument for
		// each plain token.
		int position = 0;
		string result = PlaceholderPattern.Replace(template, delegate(Match m) {
			string token = m.Value;
			// limit bounds plain tokens, so a plain token past args.Length is left as written.
			int limit = args.Length;
			if (token.IndexOf(IntegrityChecker.auu(1244165023)) != -1) {
				// The first character is skipped before parsing. Example: with args of length 2
				// and a parsed number of 5, nothing is collected, yet the token is still replaced
				// and position advances by one.
				string digits = token.Substring(1);
				int index = int.Parse(digits, System.Globalization.CultureInfo.InvariantCulture);
				limit = int.Parse(digits, System.Globalization.CultureInfo.InvariantCulture);
				if (index < args.Length) {
					collected.Add(args[index]);
				}
				position++;
				return IntegrityChecker.auu(1244152678);
			}
			if (token.IndexOf(IntegrityChecker.auu(1244165034)) != -1) {
				return token;
			}
			if (position < limit) {
				// The index counts the tokens before this one in this template only.
				object value = args[position++];
				// Example: a template with two plain tokens and args {a, b} collects a, then b.
				if (!(value is QueryBuilder2)) {
					collected.Add(value);
					return IntegrityChecker.auu(1244152678);
				}
				// A nested builder argument is inlined as its SQL text and its values are collected
				// in place.
				QueryBuilder2 nested = (QueryBuilder2)value;
				// GetSql builds and caches the nested chain; its arguments are inserted into
				// collected at this point.
				string nestedSql = nested.GetSql();
				collected.AddRange(nested.GetArguments());
				return nestedSql;
			}
			// Tokens beyond the argument count stay as written.
			return token;
		});
		return result;
	}
}
