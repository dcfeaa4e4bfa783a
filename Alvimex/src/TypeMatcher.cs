using System;

internal static class TypeMatcher
{
	public static bool Match(Type source, Type target, out int score)
	{
		score = 0;
		if (source == target)
		{
			score = 1;
			return true;
		}
		if (source == null || target == null)
		{
			return false;
		}
		if (source.IsByRef)
		{
			if (!target.IsByRef)
			{
				return false;
			}
			return Match(source.GetElementType(), target.GetElementType(), out score);
		}
		if (target.IsByRef)
		{
			return false;
		}
		if (source.IsPointer)
		{
			if (!target.IsPointer)
			{
				return false;
			}
			return Match(source.GetElementType(), target.GetElementType(), out score);
		}
		if (target.IsPointer)
		{
			return false;
		}
		if (source.IsArray)
		{
			if (!target.IsArray)
			{
				return false;
			}
			if (source.GetArrayRank() != target.GetArrayRank())
			{
				return false;
			}
			return Match(source.GetElementType(), target.GetElementType(), out score);
		}
		if (target.IsArray)
		{
			return false;
		}
		if (source.IsGenericType != target.IsGenericType)
		{
			return false;
		}
		if (source.IsGenericType)
		{
			Type type = (source.IsGenericTypeDefinition ? source : source.GetGenericTypeDefinition());
			Type type2 = (target.IsGenericTypeDefinition ? target : target.GetGenericTypeDefinition());
			if (type != type2)
			{
				return false;
			}
			Type[] genericArguments = source.GetGenericArguments();
			Type[] genericArguments2 = target.GetGenericArguments();
			if (genericArguments.Length != genericArguments2.Length)
			{
				return false;
			}
			for (int i = 0; i < genericArguments.Length; i++)
			{
				if (Match(genericArguments[i], genericArguments2[i], out var argumentScore))
				{
					score += argumentScore;
				}
				else if (!genericArguments[i].IsGenericParameter && !genericArguments2[i].IsGenericParameter)
				{
					// Only an open type parameter may stand for another argument.
					return false;
				}
			}
		}
		else if (source != target)
		{
			return false;
		}
		score++;
		return true;
	}
}
