namespace Alvilix.Common
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Text.RegularExpressions;

    #region RegexPatternValidator
    /// <summary>
    /// Accepts any string that compiles as a .NET regular expression.
    /// </summary>
    public sealed class RegexPatternValidator : ConfigurationValidatorBase
    {
        #region Override
        /// <summary>
        /// When overridden in a derived class, determines whether a <see cref="T:System.Type"/> can be validated by this validator instance.
        /// </summary>
        /// <param name="type">The <see cref="T:System.Type"/> to validate check.</param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="type"/> is a  <see cref="T:System.String"/>; otherwise <see langword="false"/> 
        /// </returns>
        public override bool CanValidate(Type type)
        {
            return type == typeof(string);
        }

        /// <summary>
        /// Validates the specified value.
        /// </summary>
        /// <param name="value">Value to validate</param>
        public override void Validate(object value)
        {
            // Null and empty are treated as valid, so a required check must be added separately.
            string str = Convert.ToString(value);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            try
            {
                // Built only to test that the pattern parses; the instance is thrown away.
                new Regex(str, RegexOptions.None);
            }
            catch (Exception exc)
            {
                // Rethrown as a configuration error so the loader reports it against the setting.
                throw new ConfigurationErrorsException(exc.Message, exc);
            }
        }
        #endregion
    }
    #endregion

    #region FileNameValidator
    /// <summary>
    /// Checks a bare file name; a slash or backslash is invalid here, so paths are rejected.
    /// </summary>
    public sealed class FileNameValidator : ConfigurationValidatorBase
    {
        #region Overrides
        /// <summary>
        /// When overridden in a derived class, determines whether a <see cref="T:System.Type"/> can be validated by this validator instance.
        /// </summary>
        /// <param name="type">The <see cref="T:System.Type"/> to validate check.</param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="type"/> is a  <see cref="T:System.String"/>; otherwise <see langword="false"/> 
        /// </returns>
        public override bool CanValidate(Type type)
        {
            return type == typeof(string);
        }

        /// <summary>
        /// Validates the specified value.
        /// </summary>
        /// <param name="value">Value to validate</param>
        public override void Validate(object value)
        {
            string str = Convert.ToString(value);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            // Only characters are checked; reserved names and length are not.
            if (str.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ConfigurationErrorsException("Invalid characters in file name");
            }
        }
        #endregion
    }
    #endregion

    #region DirectoryNameValidator
    /// <summary>
    /// Checks a directory path for invalid characters and optionally that it exists.
    /// </summary>
    public sealed class DirectoryNameValidator : ConfigurationValidatorBase
    {
        #region Variables

        readonly bool pathMustExist;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryNameValidator"/> class.
        /// </summary>
        /// <param name="aPathMustExist">The path must exist.</param>
        public DirectoryNameValidator(bool aPathMustExist)
        {
            pathMustExist = aPathMustExist;
        }
        #endregion
        #region Overrides

        /// <summary>
        /// When overridden in a derived class, determines whether a <see cref="T:System.Type"/> can be validated by this validator instance.
        /// </summary>
        /// <param name="type">The <see cref="T:System.Type"/> to validate check.</param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="type"/> is a  <see cref="T:System.String"/>; otherwise <see langword="false"/> 
        /// </returns>
        public override bool CanValidate(Type type)
        {
            return type == typeof(string);
        }

        /// <summary>
        /// Validates the specified value.
        /// </summary>
        /// <param name="value">Value to validate</param>
        public override void Validate(object value)
        {
            string str = Convert.ToString(value);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            // GetInvalidPathChars is a shorter list than the file-name set, so separators and
            // drive colons pass.
            if (str.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new ConfigurationErrorsException("Invalid characters in directory name");
            }
            // Existence is checked when the configuration is validated, so a directory created
            // later is not seen.
            if (pathMustExist && !Directory.Exists(str))
            {
                throw new ConfigurationErrorsException(
                    string.Format("Directory \"{0}\" does not exist", str));
            }
        }
        #endregion
    }
    #endregion

    #region RegexPatternValidatorAttribute
    /// <summary>
    /// Attribute form for configuration properties; each access makes a new validator.
    /// </summary>
    public sealed class RegexPatternValidatorAttribute : ConfigurationValidatorAttribute
    {
        /// <summary>
        /// When overridden in a derived class, gets a <see cref="T:System.Configuration.ConfigurationValidatorBase"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Configuration.ConfigurationValidatorBase"/> for this instance.
        /// </returns>
        public override ConfigurationValidatorBase ValidatorInstance
        {
            get { return new RegexPatternValidator(); }
        }
    }
    #endregion

    #region FileNameValidatorAttribute
    public sealed class FileNameValidatorAttribute : ConfigurationValidatorAttribute
    {
        /// <summary>
        /// Gets a <see cref="T:System.Configuration.ConfigurationValidatorBase"/>.
        /// </summary>
        /// <returns>A <see cref="T:System.Configuration.ConfigurationValidatorBase"/> for this instance.</returns>
        public override ConfigurationValidatorBase ValidatorInstance
        {
            get { return new FileNameValidator(); }
        }
    }
    #endregion

    #region DirectoryNameValidatorAttribute
    public sealed class DirectoryNameValidatorAttribute : ConfigurationValidatorAttribute
    {
        /// <summary>
        /// A public field so it can be set by name in attribute syntax.
        /// </summary>
        public bool PathMustExist;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryNameValidatorAttribute"/> class.
        /// </summary>
        public DirectoryNameValidatorAttribute()
        {
            PathMustExist = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryNameValidatorAttribute"/> class.
        /// </summary>
        /// <param name="aPathMustExist">if set to <c>true</c> [aPathMustExist].</param>
        public DirectoryNameValidatorAttribute(bool aPathMustExist)
        {
            PathMustExist = aPathMustExist;
        }
        #endregion

        /// <summary>
        /// Gets a <see cref="T:System.Configuration.ConfigurationValidatorBase"/>.
        /// </summary>
        /// <returns>A <see cref="T:System.Configuration.ConfigurationValidatorBase"/> for this instance.</returns>
        public override ConfigurationValidatorBase ValidatorInstance
        {
            get { return new DirectoryNameValidator(PathMustExist); }
        }
    }
    #endregion
}
