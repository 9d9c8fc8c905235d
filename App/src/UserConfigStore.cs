/*
 * Loads and saves a per-user config as encrypted text at a path built by a helper from a root
 * value, a resource folder name and the caller's name. SaveUserConfig formats four values into one
 * string and encrypts it. TryLoadUserConfig decrypts that text, splits it into lines and reads
 * each field by a stored index. UserConfigExists and SetFreeUseFlag share a second file in the
 * same folder that holds one of two resource marker strings. GenerateRandomKeys draws characters
 * through an unbiased cryptographic index. Exceptions are swallowed: reads fall back to stored
 * defaults, and writes simply do nothing.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    public sealed class UserConfigStore
    {
        public const string UserConfigFileName = "userconfig.dat";       // 配置文件名
        public const string FreeUserConfigFileName = "freeuserconfig.dat";   // 免费配置文件名

        public UserConfigStore()
        {
        }

        /// <summary>
        /// One generator is shared by every NextIndex call.
        /// </summary>
        static RandomNumberGenerator random = RandomNumberGenerator.Create();

        /// <summary>
        /// Returns a uniform index in [0, maxValue); zero or negative maxValue returns 0 without
        /// drawing.
        /// </summary>
        static int NextIndex(int maxValue)
        {
            if (maxValue <= 0)
                return 0;

            byte[] buffer = new byte[4];
            // limit is the largest multiple of maxValue not above uint.MaxValue, and draws at or
            // above it are retried so the modulo is unbiased; for maxValue 10, 4294967295 % 10 =
            // 5, so limit is 4294967290 and the six top values are redrawn.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxValue);
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= limit);
            return (int)(value % (uint)maxValue);
        }

        public static bool TryLoadUserConfig(string name, out string company,
            out string creditCode, out bool isAgent, out bool useAdvancedLicense)
        {
            // The outs are given defaults first, so they are set on every return path, including
            // the catch.
            company = creditCode = String.Empty;
            isAgent = EmbeddedPayload.ReadInt32(6728) != 0;
            useAdvancedLicense = EmbeddedPayload.ReadInt32(6732) != 0;

            try
            {
                string configName = ResourceStrings.GetString(13602);

                // 读取配置文件
                List<string> lines = UserConfigStore.SplitLines(StringCipher.Decrypt(Localizer.ReadText(SingletonHolder282.Invoke(JasperRelay.Invoke(), configName, name))));

                // 校验文件
                if (DuneRack.Call(lines) >= EmbeddedPayload.ReadInt32(6736))
                {
                    // 提取单位、统一社会信用代码和代理、使用高级授权
                    company = InstanceHolder139.Call(lines, EmbeddedPayload.ReadInt32(6740));
                    creditCode = InstanceHolder139.Call(lines, EmbeddedPayload.ReadInt32(6744));
                    // If parsing throws here, company and creditCode keep the values already read,
                    // and the catch returns its own stored flag.
                    isAgent = BoolParser.Invoke(InstanceHolder139.Call(lines, EmbeddedPayload.ReadInt32(6748)));
                    useAdvancedLicense = BoolParser.Invoke(InstanceHolder139.Call(lines, EmbeddedPayload.ReadInt32(6752)));
                    return EmbeddedPayload.ReadInt32(6756) != 0;
                }
                return EmbeddedPayload.ReadInt32(6760) != 0;
            }
            catch
            {
                return EmbeddedPayload.ReadInt32(6764) != 0;
            }
        }

        /// <summary>
        /// 把配置写入文件
        /// </summary>
        public static void SaveUserConfig(string name, string company,
            string creditCode, bool isAgent, bool useAdvancedLicense)
        {
            // Any failure while formatting, encrypting or writing is dropped, and the caller
            // cannot tell whether the file was saved.
            try
            {
                string configName = ResourceStrings.GetString(13602);
                string format = ResourceStrings.GetString(13615);
                // The array size and each value's slot come from the payload; TryLoadUserConfig
                // reads the fields back by its own stored indexes, so the two sets must stay in
                // step.
                object[] values = new object[EmbeddedPayload.ReadInt32(6768)];
                values[EmbeddedPayload.ReadInt32(6772)] = company;
                values[EmbeddedPayload.ReadInt32(6776)] = creditCode;
                values[EmbeddedPayload.ReadInt32(6780)] = isAgent;
                values[EmbeddedPayload.ReadInt32(6784)] = useAdvancedLicense;
                string content = ErrorFormatter.Invoke(format, values);

                // Loading reverses this step with StringCipher.Decrypt before it splits the text
                // into lines.
                content = StringCipher.Encrypt(content);

                // 写入文件
                Localizer.WriteText(SingletonHolder282.Invoke(JasperRelay.Invoke(), configName, name), content);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends each line together with a resource separator. Then, when the builder is longer
        /// than a stored threshold, it removes a stored-length span starting a stored offset before
        /// the end.
        /// </summary>
        internal static string JoinLines(List<string> lines)
        {
            System.Text.StringBuilder builder = StringBuilderFactory.Invoke();
            foreach (string str in lines)
            {
                OptionCatalog.Call(builder, ResourceStrings.GetString(13646), str);
            }
            if (SingletonHolder0697.Call(builder) > EmbeddedPayload.ReadInt32(6788))
            {
                BuilderRemover.Call(builder, SingletonHolder0697.Call(builder) - EmbeddedPayload.ReadInt32(6792), EmbeddedPayload.ReadInt32(6796));
            }
            return InstanceHolder1045.Call(builder);
        }

        internal static List<string> SplitLines(string text)
        {
            string value = text;
            // A null input is treated as empty, so the split below always gets a string.
            if (text == null)
            {
                value = string.Empty;
            }
            // The separator array's size, slot and character code all come from the payload.
            char[] separators = new char[EmbeddedPayload.ReadInt32(6800)];
            separators[EmbeddedPayload.ReadInt32(6804)] = (char)EmbeddedPayload.ReadInt32(6808);
            return System.Linq.Enumerable.ToList(SingletonHolder1137.Call(value, separators));
        }

        /// <summary>
        /// 生成密钥对
        /// </summary>
        public static void GenerateRandomKeys(out string company, out string creditCode)
        {
            string alphabet = ResourceStrings.GetString(13655);
            // The first key starts with a resource prefix and the second starts empty, and each
            // loop pass appends one random alphabet character to each.
            StringBuilder firstBuilder = BirchLedger.Invoke(ResourceStrings.GetString(13728));
            StringBuilder secondBuilder = StringBuilderFactory.Invoke();
            for (int i = EmbeddedPayload.ReadInt32(6812); i < EmbeddedPayload.ReadInt32(6820); i += EmbeddedPayload.ReadInt32(6816))
            {
                // Passing the alphabet's length to NextIndex keeps every drawn index inside the
                // alphabet.
                CharAppender.Call(firstBuilder, Holder020.Call(alphabet, UserConfigStore.NextIndex(TextLengthGetter.Call(alphabet))));
                CharAppender.Call(secondBuilder, Holder020.Call(alphabet, UserConfigStore.NextIndex(TextLengthGetter.Call(alphabet))));
            }
            company = InstanceHolder1045.Call(firstBuilder);
            creditCode = InstanceHolder1045.Call(secondBuilder);
        }

        public static bool UserConfigExists()
        {
            try
            {
                string configName = ResourceStrings.GetString(13602);
                string content = InstanceHolder1086.Invoke(SingletonHolder282.Invoke(JasperRelay.Invoke(), configName, ResourceStrings.GetString(13743)));
                // Only the marker that SetFreeUseFlag writes for true counts as a match.
                return TextComparer.Invoke(ResourceStrings.GetString(13768), content);
            }
            catch
            {
                // Any exception, for example while reading the marker file, returns this stored
                // flag.
                return EmbeddedPayload.ReadInt32(6824) != 0;
            }
        }

        public static void SetFreeUseFlag(bool enabled)
        {
            try
            {
                string configName = ResourceStrings.GetString(13602);
                // Writes one of two resource markers to the same marker file that UserConfigExists
                // reads, and any failure is ignored.
                InstanceHolder060.Invoke(SingletonHolder282.Invoke(JasperRelay.Invoke(), configName, ResourceStrings.GetString(13743)), enabled ? ResourceStrings.GetString(13768) : ResourceStrings.GetString(13771));
            }
            catch
            {
            }
        }
    }
}
