// Startup patch for MySql.Data 6.9 on MariaDB 10.11 (Lib.Harmony). MariaDB lists collations with a
// NULL Id and names utf8 "utf8mb3", so MySql.Data's private Driver.LoadCharacterSets fails on the first
// Open. Apply() replaces that method with one that reads only the collations that have an Id and maps
// utf8mb3 to utf8. Call it once before the first query; later calls do nothing.
// It also mends MySql.Data.Entity 6.9.5's SqlGenerator.TryPromoteToLike, which turns a string.Contains,
// StartsWith or EndsWith on a query parameter into a LIKE pattern holding the parameter's name as text
// (so every search finds nothing): for a parameter it now declines, and the generator writes the plain
// LOCATE comparison it uses otherwise.
namespace DalreRen
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Globalization;
    using System.Linq;
    using HarmonyLib;
    using MySql.Data.MySqlClient;

    public static class MySqlCharsetPatch
    {
        private static readonly object sync = new object();
        private static bool applied;

        public static void Apply()
        {
            lock (sync)
            {
                if (applied)
                    return;
                var original = AccessTools.Method(typeof(MySqlConnection).Assembly.GetType("MySql.Data.MySqlClient.Driver"), "LoadCharacterSets");
                var harmony = new Harmony("DalreRen.MySqlCharsetPatch");
                harmony.Patch(original, new HarmonyMethod(typeof(MySqlCharsetPatch), "LoadCharacterSets"));
                harmony.Patch(AccessTools.Method(typeof(MySql.Data.MySqlClient.MySqlProviderServices).Assembly.GetType("MySql.Data.Entity.SqlGenerator"), "TryPromoteToLike"),
                    new HarmonyMethod(typeof(MySqlCharsetPatch), "TryPromoteToLike"));
                applied = true;
            }
        }

        private static bool TryPromoteToLike(DbExpression left, ref object __result)
        {
            var function = left as DbFunctionExpression;
            if (function == null || !function.Arguments.Any(a => a is DbParameterReferenceExpression
                    || (a is DbFunctionExpression && ((DbFunctionExpression)a).Arguments.Any(b => b is DbParameterReferenceExpression))))
                return true;
            __result = null;
            return false;
        }

        private static bool LoadCharacterSets(object __instance, MySqlConnection connection)
        {
            var charSets = new Dictionary<int, string>();
            using (var cmd = new MySqlCommand("SHOW COLLATION WHERE Id IS NOT NULL", connection))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    string charset = reader.GetString(reader.GetOrdinal("charset"));
                    charSets[Convert.ToInt32(reader["id"], NumberFormatInfo.InvariantInfo)] = charset == "utf8mb3" ? "utf8" : charset;
                }
            }
            AccessTools.Field(__instance.GetType(), "charSets").SetValue(__instance, charSets);
            return false;
        }
    }
}
