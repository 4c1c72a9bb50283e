/*
 * Holds one user's record and turns it into the device SDK's user structure. ConvertToUserData
 * parses the semicolon-separated card list, copies the name, PIN, UID, schedule and SNILS fields,
 * and reads the photo from disk when a path is set.
 */
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Serialization;

namespace DeviceSdkDemoGui {
    public class DeviceUser {
        public uint UID { get; set; }
        public ulong Card { get; set; }
        public uint Pin { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public uint ScheduleId { get; set; }
        public IList<TemplData> Templates { get; set; }

        public string PhotoPath { get; set; }

        public string CardList { get; set; }

        public string Snils { get; set; }

        /// <summary>
        /// Left out of JSON output.
        /// </summary>
        [JsonIgnore]
        public string JsonFile { get; set; }

        public DeviceUser() {
            // Starts empty so callers can add templates without a null check.
            Templates = new List<TemplData>();
        }

        public override string ToString() {
            return string.Format("{0} {1} (uid: {2})", LastName, FirstName, UID);
        }

        public static DSDK_USER_DATA ConvertToUserData(DeviceUser dev_user) {
            List<ulong> cards = new List<ulong>();
            if (dev_user.CardList?.Length > 0) {
                foreach (string s_num in dev_user.CardList.Split(';')) {
                    ulong card_num = 0;
                    // Entries that fail to parse or equal zero are dropped, so "123;;abc;0;456"
                    // gives [123, 456].
                    if (UInt64.TryParse(s_num, out card_num) && card_num != 0) {
                        cards.Add(card_num);
                    }
                }
            }

            var rt = new DSDK_USER_DATA() {
                cards = cards,
                first_name = dev_user.FirstName,
                second_name = dev_user.LastName,
                middle_name = dev_user.MiddleName,
                pin = dev_user.Pin,
                uid = dev_user.UID,
                schedule = dev_user.ScheduleId,
                locked = false,
                snils = dev_user.Snils
            };

            if (dev_user.PhotoPath?.Length > 0) {
                // Reads the whole file. A missing or unreadable path throws out of this method.
                rt.photo = System.IO.File.ReadAllBytes(dev_user.PhotoPath);
            }

            return rt;
        }
    }
}
