/*
 * Turns flat setup entries, whose keys are slash-separated paths, into a tree of check groups,
 * files and address/byte checks. Create keeps the keys that contain UploaderDataCheck and passes
 * them to CheckGroupList, which finds each AMPMAINIDLIST entry and builds one group per valid
 * four-digit hex main id. For each group, CheckFileList scans that system's keys for FileId
 * markers, and CheckValueList reads the sibling entries of each file node as "address,bytes"
 * checks. Entries that fail a length, count or hex test are skipped without raising an error.
 */
namespace CalvaVik.SetupSystem.SS00070 {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SetupConfigUploaderDataCheck  {
        /// <summary>
        /// Null on an instance built with new; Create sets it to a list with one group per accepted
        /// main id.
        /// </summary>
        public List<CheckGroup> Condisions { get; set; }

        /// <summary>
        /// One check, an address paired with a byte list; CheckValueList only stores lists of
        /// exactly four bytes.
        /// </summary>
        public class Values   {
            public Int32 Address { get; set; } = 0;
            public List<Byte> Value { get; set; } = new List<Byte>();
        }

        public class CheckFile   {
            /// <summary>
            /// Parsed from the two hex digits of a FileId entry, e.g. "1F" gives 31.
            /// </summary>
            public Byte FlieId { get; set; } = 0;
            public List<Values> Values { get; set; }

            public CheckFile() {
                this.Values = new List<Values>();
            }
        }

        public class CheckGroup   {
            /// <summary>
            /// The trimmed four-character text from the AMPMAINIDLIST entry, e.g. "01A2"; the
            /// parsed number is not kept.
            /// </summary>
            public string MainID { get; set; }
            public List<CheckFile> Files { get; set; }

            public CheckGroup() {
                this.Files = new List<CheckFile>();
            }
        }

        /// <summary>
        /// Only the first character is used, as the Split delimiter.
        /// </summary>
        private const string ConfigNodeSeparator = "/";
        private const string Key_UploaderDataCheck = "UploaderDataCheck";
        private const string Key_AMPMAINIDLIST = "AMPMAINIDLIST";
        private const string Key_FileId = "FileId";

        public static SetupConfigUploaderDataCheck Create(Dictionary<string, string> setupConfigs) {
            // Substring match anywhere in the key, copied into a new dictionary that all later
            // steps filter again.
            var uploaderConfigs = setupConfigs.Where(item => item.Key.Contains(Key_UploaderDataCheck)).ToDictionary(item => item.Key, item => item.Value);
            var result = new SetupConfigUploaderDataCheck();
            result.Condisions = new List<CheckGroup>();
            CheckGroupList(result, uploaderConfigs);
            return result;
        }

        private static void CheckGroupList(SetupConfigUploaderDataCheck info, Dictionary<string, string> configs) {
            foreach (var item in configs) {
                var keyParts = item.Key.Split(ConfigNodeSeparator[0]);
                // For a key like "UploaderDataCheck/Sys1/AMPMAINIDLIST", part 1 is the system name
                // and part 2 the list marker.
                if (keyParts.Length >= 3) {
                    var systemName = keyParts[1].Trim();
                    if (Key_AMPMAINIDLIST == keyParts[2].Trim()) {
                        // E.g. "01A2, 0B03, XYZ" yields groups "01A2" and "0B03"; "XYZ" fails the
                        // length test and is dropped.
                        var mainids = item.Value.Split(',');
                        for (int i = 0; i < mainids.Length; i++) {
                            var mainid = mainids[i].Trim();
                            uint intvalue = 0;
                            if (mainid.Length == 4 && UInt32.TryParse(mainid, System.Globalization.NumberStyles.HexNumber, null, out intvalue)) {
                                // The trailing slash keeps "Sys1" from also matching keys under
                                // "Sys10".
                                var targetkey = $"UploaderDataCheck/{systemName}/";
                                var targetconfigs = getTargetGroupConfigs(configs, targetkey);

                                // Each main id rebuilds the file set from the same keys, so groups
                                // of one system get equal contents in separate objects.
                                var checkGroup = CheckFileList(targetconfigs, systemName, mainid);
                                info.Condisions.Add(checkGroup);
                            }
                        }
                    }
                }
            }
        }

        private static Dictionary<string, string> getTargetGroupConfigs(Dictionary<string, string> configs, string key) {
            // Drops the id list entry so only file and check keys reach CheckFileList.
            return configs.Where(item => item.Key.Contains(key)).Where(item=> !item.Key.Contains(Key_AMPMAINIDLIST)).ToDictionary(item => item.Key, item => item.Value);
        }

        private static SetupConfigUploaderDataCheck.CheckGroup CheckFileList(Dictionary<string, string> configs, string checkGroup, string mainID) {
            var result = new SetupConfigUploaderDataCheck.CheckGroup();
            result.MainID = mainID;

            foreach (var item in configs) {
                var keyParts = item.Key.Split(ConfigNodeSeparator[0]);
                // For "UploaderDataCheck/Sys1/File1/FileId", part 2 names the file node and part 3
                // must be the FileId marker.
                if (keyParts.Length >= 4) {
                    var fileids = keyParts[2].Trim();
                    if (Key_FileId == keyParts[3].Trim()) {
                        var fileid = item.Value.Trim();
                        byte intvalue = 0;
                        // Value must be exactly two hex digits, e.g. "0A" becomes file id 10;
                        // anything else skips the whole file node.
                        if (fileid.Length == 2 && byte.TryParse(fileid, System.Globalization.NumberStyles.HexNumber, null, out intvalue)) {
                            // Trailing slash limits the match to this file node, so "File1" does
                            // not pick up "File10".
                            var tk = $"UploaderDataCheck/{checkGroup}/{fileids}/";
                            var tc = getTargetFileConfigs(configs, tk);
                            var checkValues = CheckValueList(tc,intvalue);
                            result.Files.Add(checkValues);
                        }
                    }
                }
            }
            return result;
        }

        private static Dictionary<string, string> getTargetFileConfigs(Dictionary<string, string> configs, string key) {
            // Removes any key containing FileId, so only the check entries of the node remain.
            return configs.Where(item => item.Key.Contains(key)).Where(item => !item.Key.Contains(Key_FileId)).ToDictionary(item => item.Key, item => item.Value);
        }

        private static SetupConfigUploaderDataCheck.CheckFile CheckValueList(Dictionary<string, string> configs, byte fileId) {
            var result = new SetupConfigUploaderDataCheck.CheckFile();
            result.FlieId = fileId;

            foreach (var item in configs) {
                var keyParts = item.Key.Split(ConfigNodeSeparator[0]);
                // Exactly four parts, so deeper keys under a file node are ignored.
                if (keyParts.Length == 4) {
                    var addrAndValues = item.Value.Split(',');
                    if (addrAndValues.Length == 2) {
                        var addr = addrAndValues[0].Trim();
                        // Split on single spaces without trimming, so the byte text must be four
                        // tokens like "0A 0B 0C 0D" with no space right after the comma.
                        var values = addrAndValues[1].Split(' ');
                        if (values.Length == 4) {
                            int intvalue = 0;
                            // Eight hex digits parsed into a signed int: "00001000" gives 4096,
                            // while "FFFFFFFF" gives -1, since values from 80000000 up come out
                            // negative.
                            if (addr.Length == 8 && int.TryParse(addr, System.Globalization.NumberStyles.HexNumber, null, out intvalue)) {
                                var bytes = new List<Byte>();
                                foreach (var value in values) {
                                    byte bvalue = 0;
                                    // Stops at the first token that is not two hex digits, leaving
                                    // fewer than four bytes.
                                    if (value.Length != 2 || !byte.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out bvalue)) {
                                        break;
                                    }
                                    bytes.Add(bvalue);
                                }

                                // Keeps the check only when all four bytes parsed; a partial list
                                // is dropped.
                                if (bytes.Count == 4) {
                                    var values1 = new Values();
                                    values1.Address = intvalue;
                                    values1.Value = bytes;
                                    result.Values.Add(values1);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
