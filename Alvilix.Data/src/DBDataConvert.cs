using System;

namespace Alvilix.Data
{
  /// <summary>
  /// Provide numerous methods for converting database values
  /// </summary>
  public static class DBDataConvert
  {
    /// <summary>
    /// Determines if the given database value is <strong>DBNull</strong> or <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Boolean</strong> value</returns>
    public static bool IsDBNullOrNull(object aDBValue)
    {
      // Both a C# null and DBNull.Value count as missing. Every conversion in this class checks
      // this first, so either form of missing value gives the same result.
      return aDBValue == null || Convert.IsDBNull(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>TBytes</strong> value, handling <strong>DBNull</strong> correctly
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>TBytes</strong> value</returns>
    public static byte[] FromBase64String(object aDBValue)
    {
      // Missing values give null here. The Safe variant below also returns null for bad text, so
      // callers that must tell the two apart use this method.
      if (IsDBNullOrNull(aDBValue))
        return null;
      // Convert.ToString renders the value first, so it need not already be a string. Text that is
      // not valid Base64, such as a bad length or bad characters, throws FormatException.
      return Convert.FromBase64String(Convert.ToString(aDBValue));
    }

    /// <summary>
    /// Converts the given database value to a <strong>TBytes</strong> value, handling <strong>DBNull</strong> correctly, and using default value on <strong>FormatException</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <remarks>Returns <strong>Null</strong> if <strong>FormatException</strong> occurs</remarks>
    /// <returns>A <strong>TBytes</strong> value</returns>
    public static byte[] FromBase64StringSafe(object aDBValue)
    {
      // Only FormatException is caught. Exceptions of any other type from FromBase64String still
      // propagate.
      try
      {
        return FromBase64String(aDBValue);
      } catch (FormatException)
      {
        // This null looks the same as the null returned for a DBNull input.
        return null;
      }
    }

    /// <summary>
    /// Converts the given database value to a <strong>Boolean?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Boolean?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static bool? ToBooleanNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // Convert.ToBoolean maps numbers to true unless they are zero. For strings it accepts only
      // "True" or "False", ignoring case; any other text throws FormatException.
      return Convert.ToBoolean(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Byte?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Byte?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static byte? ToByteNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // Values outside 0..255 throw OverflowException rather than being clamped. Fractional values
      // round to the nearest even number, e.g. 2.5 gives 2 and 3.5 gives 4.
      return Convert.ToByte(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>TBytes</strong> value, handling <strong>DBNull</strong> correctly.
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>TBytes</strong> value</returns>
    public static byte[] ToByteArrayNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // This is a cast, not a conversion. A non-null value that is not already byte[], such as a
      // Base64 string, throws InvalidCastException. The same array object is returned, so changes
      // to it are seen by every holder.
      return (byte[])aDBValue;
    }

    /// <summary>
    /// Converts the given database value to a <strong>DateTime?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>DateTime?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static DateTime? ToDateTimeNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // String values are parsed with the current culture. The same text can give a different
      // date, or fail, under other regional settings.
      return Convert.ToDateTime(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Decimal?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Decimal?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static decimal? ToDecimalNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // String values use the current culture's decimal separator, so "1,5" and "1.5" parse
      // differently depending on regional settings.
      return Convert.ToDecimal(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Double?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Double?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static double? ToDoubleNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // A decimal with more than about 15 significant digits loses its trailing digits when it
      // becomes a double.
      return Convert.ToDouble(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Int16?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Int16?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static Int16? ToInt16Nullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // The range is -32768..32767, and values outside it throw OverflowException. Fractions round
      // to the nearest even number.
      return Convert.ToInt16(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Int32?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Int32?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static Int32? ToInt32Nullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      return Convert.ToInt32(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Int64?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Int64?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static Int64? ToInt64Nullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      return Convert.ToInt64(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Single?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>Single?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static float? ToSingleNullable(
      object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // Single keeps only about 7 significant digits, so 123456789 comes back as 123456792.
      return Convert.ToSingle(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>String</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>String</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static string ToStringNullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      return Convert.ToString(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>UInt16?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>UInt16?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static UInt16? ToUInt16Nullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      // A negative stored value such as -1 throws OverflowException; it does not wrap to 65535.
      return Convert.ToUInt16(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>UInt32?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>UInt32?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static UInt32? ToUInt32Nullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      return Convert.ToUInt32(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>UInt64?</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <returns>A <strong>UInt64?</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static UInt64? ToUInt64Nullable(object aDBValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return null;
      return Convert.ToUInt64(aDBValue);
    }
    
    /// <summary>
    /// Converts the given database value to a <strong>Boolean</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Boolean</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static bool ToBooleanDefault(object aDBValue, bool aDefaultValue)
    {
      // The default replaces only null or DBNull. A value that fails to convert still throws and
      // does not fall back to the default.
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToBoolean(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Byte</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Byte</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static byte ToByteDefault(object aDBValue, byte aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToByte(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>TBytes</strong> value, handling <strong>DBNull</strong> correctly.
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>TBytes</strong> value</returns>
    public static byte[] ToByteDefault(object aDBValue, byte[] aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      // This overload shares its name with the byte version and is chosen by the byte[] type of
      // the default. It casts like ToByteArrayNullable, so a non-array value throws
      // InvalidCastException.
      return (byte[])aDBValue;
    }

    /// <summary>
    /// Converts the given database value to a <strong>DateTime</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>DateTime</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static DateTime ToDateTimeDefault(object aDBValue, DateTime aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToDateTime(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Decimal</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Decimal</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static decimal ToDecimalDefault(object aDBValue, decimal aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToDecimal(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Double</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Double</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static double ToDoubleDefault(object aDBValue, double aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToDouble(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Int16</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Int16</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static Int16 ToInt16Default(object aDBValue, Int16 aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToInt16(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Int32</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Int32</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static Int32 ToInt32Default(object aDBValue, Int32 aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToInt32(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Int64</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Int64</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static Int64 ToInt64Default(object aDBValue, Int64 aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToInt64(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>Single</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>Single</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static float ToSingleDefault(
      object aDBValue, float aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToSingle(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>String</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>String</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static string ToStringDefault(
      object aDBValue, string aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      // Only null or DBNull are replaced by the default. An empty string stays empty.
      return Convert.ToString(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>UInt16</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>UInt16</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static UInt16 ToUInt16Default(
      object aDBValue, UInt16 aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToUInt16(aDBValue);
    }
    /// <summary>
    /// Converts the given database value to a <strong>UInt32</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>UInt32</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static UInt32 ToUInt32Default(
      object aDBValue, UInt32 aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToUInt32(aDBValue);
    }

    /// <summary>
    /// Converts the given database value to a <strong>UInt64</strong> value, handling <strong>DBNull</strong> and <strong>Null</strong>
    /// </summary>
    /// <param name="aDBValue">A database value</param>
    /// <param name="aDefaultValue">Value to use if database value is DBNull or Null</param>
    /// <returns>A <strong>UInt64</strong> value handling <strong>DBNull</strong> and <strong>Null</strong></returns>
    public static UInt64 ToUInt64Default(
      object aDBValue, UInt64 aDefaultValue)
    {
      if (IsDBNullOrNull(aDBValue))
        return aDefaultValue;
      return Convert.ToUInt64(aDBValue);
    }

    /// <summary>
    /// Converts given <paramref name="aStringValue"/> to corresponding <strong>UInt32?</strong> value
    /// </summary>
    /// <param name="aStringValue">A rigthly initialized string value</param>
    /// <returns>Corresponding <strong>UInt32?</strong> value, either <strong>Null</strong> or <strong>UInt (nullable)</strong> unboxed value</returns>
    public static UInt32? ToUInt32Nullable(string aStringValue)
    {
      // Only the exact empty string returns early. Null and whitespace reach UInt32.Parse, which
      // throws, and the catch then turns that into null.
      if (aStringValue == string.Empty)
        return null;
      try
      {
        // Parsing uses the current culture and allows surrounding whitespace and a leading "+".
        // "-1" and "4294967296" fail and give null.
        return UInt32.Parse(aStringValue);
      }
      catch
      {
        // Format errors, overflow and null input all give null, the same result as empty input.
        return null;
      };
    }

    /// <summary>
    /// Converts <strong>UInt?</strong> boxed value to corresponding <strong>String</strong> value
    /// </summary>
    /// <param name="aUInt32Value">Rigthly boxed <strong>UInt32?</strong> value</param>
    /// <returns>Either <strong>String.Empty</strong> or stsring representation of boxed value</returns>
    public static string ToUInt32Nullable(this UInt32? aUInt32Value)
    {
      // This pairs with the string overload above: null becomes "" here, and "" becomes null
      // there.
      if (!aUInt32Value.HasValue)
        return string.Empty;
      return Convert.ToString(aUInt32Value.Value);
    }

    /// <summary>
    /// Converts given <paramref name="aStringValue"/> to corresponding <strong>UInt32</strong> value, such as in TryParse, but without exceptions
    /// </summary>
    /// <param name="aStringValue">A rigthly initialized string value</param>
    /// <param name="aParsedValue">Out <strong>UInt32?</strong> value, either <strong>Null</strong> or <strong>UInt (nullable)</strong> unboxed value</param>
    /// <returns>If operation succeeded, <strong>True</strong>, otherwise <strong>False</strong></returns>
    public static bool UInt32TryParse(
      string aStringValue, out UInt32? aParsedValue)
    {
      // The out value is reset first, so every false return leaves it null.
      aParsedValue = null;
      // Empty text returns false without parsing. UInt32.TryParse also returns false for null
      // text.
      if (aStringValue == string.Empty)
        return false;
      try
      {
        UInt32 vValue = 0;
        // For example, "4294967295" gives true with 4294967295, while "4294967296" gives false.
        if (UInt32.TryParse(aStringValue, out vValue))
        {
          aParsedValue = vValue;
          return true;
        }
        else
          return false;
      }
      catch
      {
        return false;
      };
    }
  }
}
