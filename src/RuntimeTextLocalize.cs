/*
 * Translates English text sent by the game server into Vietnamese at runtime.
 * LocalizeServerTextSafe wraps LocalizeServerText. LocalizeServerText first looks up the whole
 * string, ignoring case, in the Exact map and returns at once on a hit. Otherwise the text passes
 * through the RegexReplacements table, the unknown-error and obtained-EXP patterns, three fixed
 * boss-announcement literals and the ContainsLongFirst fragment list, each stage working on the
 * output of the one before. All tables are static and built once when the class is first used;
 * nothing in the class writes to them afterward. Text that matches nothing comes back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>服务端固定英文串的运行时补语。</summary>
    public static class RuntimeTextLocalize
    {
        /// <summary>
        /// Whole-message table. LocalizeServerText checks it only with the complete incoming
        /// string, so a key such as "Error code" does not translate "Error code: 5". A hit returns
        /// the value directly and skips every later stage.
        /// </summary>
        private static readonly Dictionary<string, string> Exact = CreateExactMap();
        /// <summary>
        /// Fragments replaced wherever they occur inside longer text, ignoring case, after every
        /// other stage has run. Entries are applied in list order, and each one sees the text left
        /// by the entries before it. A longer phrase can only match if no earlier entry has already
        /// rewritten part of it. So a phrase placed after a shorter entry it contains will find
        /// nothing left to match.
        /// </summary>
        private static readonly List<(string, string)> ContainsLongFirst = new()
        {
            ("You cannot drop an item that is currently equipped.", "Không thể vứt vật phẩm đang trang bị."),
            ("You cannot drop a bound item", "Không thể vứt vật phẩm đã khóa"),
            ("You cannot drop this item", "Không thể vứt vật phẩm này"),
            ("minutes left until the door closes", "phút nữa cổng đóng"),
            ("minutes left until the door opens", "phút nữa cổng mở"),
            ("Blood Castle", "Huyết Lâu"),
            ("Devil Square", "Quảng Trường Quỷ"),
            ("Put item", "Đặt vật phẩm"),
            ("Treasury shelf", "kệ nhà đấu giá"),
            ("Purchase price", "Giá mua"),
            ("class can use", "nghề có thể dùng"),
            ("Class can use", "Nghề có thể dùng"),
            ("Dungeon has opened", "Phó bản đã mở"),
            ("will close after", "sẽ đóng sau"),
            ("Do you want to purchase", "Bạn có muốn mua"),
            ("for a total price of", "với tổng giá"),
            ("Wcoins", "Wcoin"),
            ("on the Treasury shelf for a total price of", "lên kệ nhà đấu giá với tổng giá"),
            (". Confirm?", ". Xác nhận?"),
            ("Synthesis: ", "Ghép: "),
            ("Synthesize:", "Tổng hợp:"),
            ("Jewel of Chaos Combination", "Bộ ngọc Hỗn Mang"),
            ("Do you want to sell this item to the shop?", "Bán vật phẩm này cho cửa hàng?"),
            ("Equipment Crafting", "Chế tạo trang bị"),
            ("Treasure Chest", "Rương kho báu"),
            ("Wings Synthesis", "Ghép cánh"),
            ("Upgrade", "Nâng cấp"),
            ("does not meet the required entry level", "Không đủ cấp để vào"),
            ("Not enough inventory space", "Không đủ chỗ trong túi đồ"),
        };

        /// <summary>
        /// Matches "Unknown error:" followed by optional whitespace and digits, ignoring case, and
        /// captures the digits. For example "unknown error:  42" becomes "Lỗi không xác định:42",
        /// and the spaces are dropped. The bare "Unknown error" without a number is handled only by
        /// the Exact map.
        /// </summary>
        private static readonly Regex RxUnknownErr = new(@"Unknown error:\s*(\d+)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// The inline (?i) makes the match case-insensitive. Group 1 is the optional "have " and
        /// group 2 is the number, the only group ReplaceObtainedExpIlSafe reads. \s* lets "You
        /// obtained 150EXP" match, while \b stops a match on "You obtained 150 EXPERT".
        /// </summary>
        private static readonly Regex RxObtainedExp = new(@"(?i)You\s+(have\s+)?obtained\s+(\d+)\s*(?:EXP|Exp|experience)\b", RegexOptions.Compiled);

        /// <summary>
        /// LocalizeServerText applies these in array order, and each Regex.Replace rewrites every
        /// match before the next pattern runs. $1 in a target puts back the captured minutes, error
        /// code, quoted name or remaining count. The event patterns ignore case; the guild patterns
        /// are case-sensitive and capture a name that cannot contain a single quote. Because this
        /// table runs before ContainsLongFirst, "[Blood Castle] 5 minutes left until the door
        /// opens" becomes the whole sentence "[Huyết Lâu] còn 5 phút trước khi cổng mở" instead of
        /// being translated piece by piece.
        /// </summary>
        private static readonly (Regex rx, string to)[] RegexReplacements =
        {
            (new(@"\[Blood Castle\]\s*(\d+)\s*minutes left until the door opens", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "[Huyết Lâu] còn $1 phút trước khi cổng mở"),
            (new(@"\[Blood Castle\]\s*(\d+)\s*minutes left until the door closes", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "[Huyết Lâu] còn $1 phút trước khi cổng đóng"),
            (new(@"\[Blood Castle\]\s*entry is now open", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "[Huyết Lâu] cổng đã mở"),
            (new(@"\[Devil Square\]\s*(\d+)\s*minutes left until the door opens", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "[Quảng Trường Quỷ] còn $1 phút trước khi cổng mở"),
            (new(@"\[Devil Square\]\s*entry is now open", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "[Quảng Trường Quỷ] đã mở cổng"),
            (new(@"\[Devil Square\]\s*(\d+)\s*minutes left until the door closes", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "[Quảng Trường Quỷ] còn $1 phút trước khi cổng đóng"),
            (new(@"Do you want to appoint '([^']*)' as Deputy Leader\?", RegexOptions.Compiled),
                "Bạn có muốn bổ nhiệm '$1' làm Phó bang chủ?"),
            (new(@"Do you want to appoint '([^']*)' as Battle Master\?", RegexOptions.Compiled),
                "Bạn có muốn bổ nhiệm '$1' làm Chỉ huy chiến đấu?"),
            (new(@"Server Request Error!err=(\d+)", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "Lỗi yêu cầu máy chủ! mã=$1"),
            (new(@"Server request error!err=(\d+)", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "Lỗi yêu cầu máy chủ! mã=$1"),
            (new(@"Server request error!\s*err=(\d+)", RegexOptions.Compiled | RegexOptions.IgnoreCase),
                "Lỗi yêu cầu máy chủ! mã=$1"),
            (new(@"'([^']*)' has been appointed as Deputy Leader", RegexOptions.Compiled),
                "'$1' đã được bổ nhiệm Phó bang chủ"),
            (new(@"'([^']*)' has been appointed as Battle Master", RegexOptions.Compiled),
                "'$1' đã được bổ nhiệm Chỉ huy chiến đấu"),
            (new(@"'([^']*)' has been relieved of their duties", RegexOptions.Compiled),
                "'$1' đã được bãi nhiệm"),
            (new(@"'([^']*)' has been kicked out", RegexOptions.Compiled),
                "'$1' đã bị đuổi khỏi bang"),
            (new(@"Are you sure you want to remove '([^']*)' from their position\?", RegexOptions.Compiled),
                "Bạn có chắc muốn bãi nhiệm '$1'?"),
            (new(@"Kick player '([^']*)' out\?", RegexOptions.Compiled),
                "Đuổi người chơi '$1' khỏi bang?"),
            (new(@"Remaining: <color=red>(\d+) / 255</color>", RegexOptions.Compiled),
                "Còn lại: <color=red>$1 / 255</color>"),
            (new(@"Remaining: (\d+) / 255", RegexOptions.Compiled),
                "Còn lại: $1 / 255"),
        };

        /// <summary>
        /// Builds the Exact map. Put uses the indexer, so a repeated key overwrites the earlier
        /// value instead of throwing as Dictionary.Add would. Because of the comparer, a key that
        /// differs only in letter case also counts as repeated.
        /// </summary>
        private static Dictionary<string, string> CreateExactMap()
        {
            // With OrdinalIgnoreCase, "level too low" and "LEVEL TOO LOW" find the same entry as
            // "Level too low". Otherwise keys compare character by character, so a missing "!" or
            // an extra space misses the entry.
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            void Put(string key, string value)
            {
                d[key] = value;
            }

            Put("Level too low", "Cấp quá thấp");
            Put("You have not joined a war alliance yet", "Bạn chưa gia nhập liên minh chiến");
            Put("You have not joined an alliance", "Bạn chưa tham gia liên minh");
            Put("You have not joined a party", "Bạn chưa tham gia tổ đội");
            Put("Unknown error", "Lỗi không xác định");
            Put("Alliance", "Liên minh");
            Put("Guild", "Bang hội");
            Put("Disband Guild", "Giải tán bang");
            Put("Leave Guild", "Rời bang");
            Put("Join Guild", "Gia nhập bang");
            Put("Guild Search", "Tìm bang");
            Put("Search Guild", "Tìm bang");
            Put("Failed to disband the Guild", "Giải tán bang thất bại");
            Put("Failed to leave the Guild", "Rời bang thất bại");
            Put("Failed to join the Guild", "Gia nhập bang thất bại");
            Put("Guild disbanded successfully!", "Giải tán bang thành công!");
            Put("Successfully left the Guild!", "Đã rời bang!");
            Put("Guild join request sent!", "Đã gửi yêu cầu gia nhập bang hội!");
            Put("Guild join request has been sent!", "Đã gửi yêu cầu gia nhập bang hội!");
            Put("Message reply timed out!", "Phản hồi tin nhắn quá thời gian!");
            Put("Query timed out!", "Truy vấn quá thời gian!");
            Put("Searching...", "Đang tìm...");
            Put("Query Timeout", "Hết thời gian chờ truy vấn");
            Put("Once the Guild is disbanded, it cannot be restored!", "Sau khi giải tán bang sẽ không thể khôi phục!");
            Put("After leaving the Guild, all your Guild points will be cleared!",
                "Sau khi rời bang, toàn bộ điểm cống hiến bang sẽ bị xóa!");
            // This key contains an embedded newline. The incoming text must have the same \n at
            // the same position to match.
            Put("Guild name only supports length 2 - 10\nwith Chinese characters, letters, numbers, and underscores",
                "Tên bang chỉ hỗ trợ độ dài 2 - 10\n(gồm chữ Trung, chữ Latin, số và gạch dưới)");
            Put("Search content only supports length 0 - 10\nwith Chinese characters, letters, numbers, and underscores",
                "Nội dung tìm chỉ hỗ trợ độ dài 0 - 10\n(gồm chữ Trung, chữ Latin, số và gạch dưới)");
            Put("Search content is empty", "Nội dung tìm kiếm trống");

            Put("Insufficient backpack space, cannot remove item", "Hành trang không đủ chỗ, không thể nhận vật phẩm");
            Put("Removed successfully", "Đã gỡ khỏi kệ thành công");
            Put("Unit price cannot be empty", "Đơn giá không được để trống");
            Put("Cannot put bound items on shelf", "Không thể để vật phẩm khóa lên kệ");
            Put("Cannot put items currently in use on shelf", "Không thể để vật phẩm đang dùng lên kệ");
            Put("Cannot put this item on shelf", "Không thể để vật phẩm này lên kệ");
            Put("Notice", "Thông báo");
            Put("Start", "Bắt đầu");
            Put("Save Settings", "Lưu cài đặt");
            Put("Reset to default", "Khôi phục mặc định");
            Put("Switch Character", "Đổi nhân vật");
            Put("Disable Own Skill", "Tắt kỹ năng của mình");
            Put("Hide Other Players", "Ẩn người chơi khác");
            Put("Turn Off Sound Effects", "Tắt hiệu ứng âm thanh");
            Put("Turn Off Music", "Tắt nhạc nền");
            Put("Reject Party Invitation", "Từ chối lời mời nhóm");
            Put("Decline Friend Request", "Từ chối lời mời bạn");
            Put("Hide Pets", "Ẩn thú nuôi");
            Put("Name", "Tên");
            Put("Class", "Nghề");
            Put("Level", "Cấp");
            Put("Fruit", "Quả");
            Put("Strength", "Sức mạnh");
            Put("Agility", "Nhanh nhẹn");
            Put("Vitality", "Thể lực");
            Put("Energy", "Năng lượng");
            Put("Command", "Chỉ huy");
            Put("HP Potion", "Bình HP");
            Put("MP Potion", "Bình MP");
            // Each stack size is its own key. "HP Potion x5" has no entry and stays English,
            // because this map does no number substitution.
            Put("HP Potion x1", "Bình HP x1");
            Put("MP Potion x1", "Bình MP x1");
            Put("HP Potion x10", "Bình HP x10");
            Put("MP Potion x10", "Bình MP x10");
            Put("HP Potion x20", "Bình HP x20");
            Put("MP Potion x20", "Bình MP x20");
            Put("Confirm", "Xác nhận");
            Put("Cancel", "Hủy");
            Put("Deputy Leader", "Phó bang chủ");
            Put("Battle Master", "Chỉ huy chiến đấu");
            Put("Member", "Thành viên");
            // Only the value 1 is covered; "Required Points: 2" is not in the map and passes on to
            // the later stages.
            Put("Required Points: 1", "Điểm yêu cầu: 1");
            Put("Stability", "Ổn định");
            Put("Wisdom", "Trí tuệ");
            Put("Transcendence", "Siêu việt");
            Put("Protection", "Bảo hộ");
            Put("Bravery", "Dũng khí");
            Put("Fury", "Cuồng nộ");
            Put("Blessing", "Ban phước");
            Put("Salvation", "Cứu rỗi");
            Put("Swift Wind", "Cuồng phong");
            Put("Solid", "Vững chãi");
            Put("Fighting Spirit", "Chiến ý");
            Put("Unity", "Đoàn kết");
            Put("Determination", "Quyết chí");
            Put("Justice", "Chính nghĩa");
            Put("Conquest", "Chinh phạt");
            Put("Chaos", "Hỗn mang");
            Put("Glory", "Vinh quang");
            Put("Foundation", "Căn bản");
            Put("Will", "Ý chí");
            Put("Destruction", "Hủy diệt");
            Put("Divine", "Thần thánh");
            Put("Punishment", "Trừng phạt");
            Put("Faith", "Niềm tin");

            Put("The dungeon is not open yet", "Phó bản chưa mở");
            Put("Email already registered", "Email đã được đăng ký");
            Put("Invalid email format", "Định dạng email không hợp lệ");
            Put("Error code", "Mã lỗi");
            Put("Email verification code not obtained", "Chưa lấy được mã xác thực email");
            Put("Invalid nickname", "Biệt danh không hợp lệ");
            Put("Incorrect account or password", "Sai tài khoản hoặc mật khẩu");
            Put("Account already logged in", "Tài khoản đã đăng nhập");
            Put("Incorrect key", "Khóa không đúng");
            Put("Duplicate login account", "Trùng tài khoản đăng nhập");
            Put("Account does not exist", "Tài khoản không tồn tại");
            Put("Server error - account retrieval error", "Lỗi máy chủ khi lấy tài khoản");
            Put("Account already exists", "Tài khoản đã tồn tại");
            Put("Server error - MySQL operation error", "Lỗi máy chủ MySQL");
            Put("Failed to send email verification code", "Gửi mã xác thực email thất bại");
            Put("Server error - Redis operation error", "Lỗi máy chủ Redis");
            Put("File descriptor does not exist", "Không tồn tại file descriptor");
            Put("Nickname already exists", "Biệt danh đã tồn tại");
            Put("Server line is under maintenance", "Máy chủ đang bảo trì");
            Put("Save slot already has character", "Ô lưu đã có nhân vật");
            Put("Save slot has no character", "Ô lưu chưa có nhân vật");
            Put("Item does not exist", "Vật phẩm không tồn tại");
            Put("Backpack already exists", "Túi đồ đã tồn tại");
            Put("Backpack does not exist", "Túi đồ không tồn tại");
            Put("Character backpack already exists", "Túi nhân vật đã tồn tại");
            Put("Item does not belong to player", "Vật phẩm không thuộc người chơi");
            Put("Item does not belong to character", "Vật phẩm không thuộc nhân vật");
            Put("Item operation failed", "Thao tác vật phẩm thất bại");
            Put("Item does not exist or insufficient quantity", "Vật phẩm không tồn tại hoặc không đủ số lượng");
            Put("Does not meet creation conditions", "Không đủ điều kiện tạo");
            Put("No authority to operate entity", "Không có quyền thao tác");
            Put("Parameter error", "Tham số không hợp lệ");
            Put("Entity has insufficient attribute points", "Không đủ điểm thuộc tính");
            Put("Item cannot be sold", "Không thể bán vật phẩm");
            Put("Item is not in backpack", "Vật phẩm không có trong túi");
            Put("Insufficient gold", "Không đủ vàng");
            Put("Backpack is full", "Túi đồ đã đầy");
            Put("Shop does not exist", "Cửa hàng không tồn tại");
            Put("Card slot already has item", "Ô thẻ đã có vật phẩm");
            Put("Cannot equip item", "Không thể trang bị");
            Put("Cannot place item in backpack", "Không thể đặt vật phẩm vào túi");
            Put("Different item types", "Loại vật phẩm khác nhau");
            Put("Items merged to maximum number", "Đã ghép tối đa");
            Put("Cannot move items", "Không thể di chuyển vật phẩm");
            Put("Cannot move to target location", "Không thể di chuyển tới vị trí mục tiêu");
            Put("Items do not support upgrades", "Vật phẩm không hỗ trợ nâng cấp");
            Put("Item has been upgraded to maximum level", "Vật phẩm đã nâng cấp tối đa");
            Put("Insufficient item quantity", "Không đủ số lượng vật phẩm");
            Put("Items cannot be upgraded with current gems", "Không thể nâng cấp với ngọc hiện tại");
            Put("Cannot place items in warehouse", "Không thể đặt vào kho");
            Put("Item does not support current pricing", "Vật phẩm không hỗ trợ giá này");
            Put("Cannot place items in shop", "Không thể đặt lên cửa hàng");
            Put("Player has not opened shop", "Người chơi chưa mở cửa hàng");
            Put("Cannot purchase own items", "Không thể mua vật phẩm của chính mình");
            Put("Cannot use items", "Không thể dùng vật phẩm");
            Put("Out of range", "Ngoài phạm vi");
            Put("Cannot buy item in shop", "Không thể mua ở cửa hàng");
            Put("Cannot sell item in shop", "Không thể bán ở cửa hàng");
            Put("Cannot repair item durability", "Không thể sửa độ bền");
            Put("Insufficient WCoins", "Không đủ WCoin");
            Put("Need to reserve space in backpack", "Cần chỗ trống trong túi");
            Put("Insufficient points", "Không đủ điểm");
            Put("Insufficient energy", "Không đủ năng lượng");
            Put("Skill does not exist", "Kỹ năng không tồn tại");
            Put("Incorrect skill release method", "Cách dùng kỹ năng không đúng");
            Put("Insufficient HP", "Không đủ HP");
            Put("Insufficient SD", "Không đủ SD");
            Put("Insufficient MP", "Không đủ MP");
            Put("Insufficient AG", "Không đủ AG");
            Put("Cannot release skill", "Không thể dùng kỹ năng");
            Put("Cannot fight in this area", "Không thể chiến đấu tại khu vực này");
            Put("Data does not exist", "Dữ liệu không tồn tại");
            Put("Unable to send message to chat room", "Không gửi được tin vào phòng chat");
            Put("Unable to send message to entity friend", "Không gửi được tin cho bạn");
            Put("Friend does not exist", "Bạn không tồn tại");
            Put("Player is not online", "Người chơi không trực tuyến");
            Put("Cannot add yourself as friend", "Không thể kết bạn với chính mình");
            Put("Friend request has already been submitted", "Đã gửi lời mời kết bạn");
            Put("Already a friend", "Đã là bạn");
            Put("Character does not exist", "Nhân vật không tồn tại");
            Put("Failed to add to blacklist", "Thêm danh sách đen thất bại");
            Put("Failed to remove from blacklist", "Gỡ danh sách đen thất bại");
            Put("Non-friends cannot be added to blacklist", "Chỉ thêm bạn vào danh sách đen");
            Put("Not on the same game line", "Không cùng tuyến máy chủ");
            Put("Friends list has reached limit", "Danh sách bạn đã đầy");
            Put("Quest does not exist", "Nhiệm vụ không tồn tại");
            Put("Quest has been executed", "Nhiệm vụ đã thực hiện");
            Put("Quest not completed", "Chưa hoàn thành nhiệm vụ");
            Put("Quest execution limit exceeded", "Vượt giới hạn làm nhiệm vụ");
            Put("Quest conditions do not match", "Điều kiện nhiệm vụ không khớp");
            Put("Unable to add mounts", "Không thể thêm thú cưỡi");
            Put("Mount does not exist", "Thú cưỡi không tồn tại");
            Put("Mount is in use", "Thú cưỡi đang dùng");
            Put("Other mount is in use", "Đang dùng thú cưỡi khác");
            Put("No mount used", "Chưa cưỡi thú");
            Put("Item does not support append attributes", "Vật phẩm không hỗ trợ dòng cộng");
            Put("Item unable to continue promoting append attributes", "Không thể tiếp tục nâng dòng cộng");
            Put("Item already has regeneration attribute", "Vật phẩm đã có dòng tái sinh");
            Put("Item does not support regeneration attribute", "Vật phẩm không hỗ trợ tái sinh");
            Put("Item unable to continue promoting regeneration attribute", "Không thể tiếp tục nâng tái sinh");
            Put("Item has no regeneration attribute", "Vật phẩm không có dòng tái sinh");
            Put("Consigned item does not exist", "Vật ký gửi không tồn tại");
            Put("Item pricing is out of range", "Giá không nằm trong phạm vi cho phép");
            Put("Insufficient U-coins", "Không đủ U-coin");
            Put("Cannot buy own consigned equipment", "Không thể mua đồ ký gửi của chính mình");
            Put("Consignment space is full", "Chỗ ký gửi đã đầy");
            Put("Consigned item must be enhanced +10 or have 4+ transcendent attributes",
                "Đồ ký gửi cần +10 hoặc từ 4 dòng siêu việt");
            Put("Goods not listed", "Hàng chưa được niêm yết");
            Put("Gift pack already purchased, cannot purchase repeatedly", "Đã mua gói quà, không mua lại được");
            Put("Not out of battle", "Chưa thoát chiến đấu");
            Put("PVP prohibited", "Cấm PVP");
            Put("Dungeon room is full", "Phòng phó bản đã đầy");
            Put("Dungeon configuration does not exist", "Cấu hình phó bản không tồn tại");
            Put("Dungeon room configuration does not exist", "Cấu hình phòng phó bản không tồn tại");
            Put("Dungeon time configuration does not exist", "Cấu hình thời gian phó bản không tồn tại");
            Put("Insufficient dungeon entrance tickets", "Không đủ vé vào phó bản");
            Put("Dungeon already created", "Phó bản đã được tạo");
            Put("Dungeon already entered", "Đã vào phó bản");
            Put("Captain has not created room", "Đội trưởng chưa tạo phòng");
            Put("Only captain can create room", "Chỉ đội trưởng mới tạo phòng");
            Put("Exceeded player daily entry limit", "Vượt giới hạn vào phó bản trong ngày");
            Put("Room players full", "Phòng đã đủ người");
            Put("Player not authorized by room", "Người chơi chưa được phòng cho phép");
            Put("Level does not match", "Cấp không phù hợp");
            Put("Does not meet level requirement or insufficient gold", "Không đủ cấp hoặc không đủ vàng");
            Put("Red name cannot teleport", "Tên đỏ không thể dịch chuyển");
            Put("Cannot enter dungeon frequently, please try again later", "Vào phó bản quá nhanh, thử lại sau");
            Put("Daily item sales limit reached", "Đã đạt giới hạn bán trong ngày");
            Put("Insufficient recharge amount", "Không đủ số nạp yêu cầu");
            Put("Need to bind ID card", "Cần xác thực CMND/CCCD");
            Put("Token does not exist", "Token không tồn tại");
            Put("Token has expired", "Token đã hết hạn");
            Put("During siege, teleport to Ice Valley 3 is prohibited", "Trong công thành, cấm dịch chuyển tới Thung lũng Băng 3");
            Put("During siege, teleport to Ice Valley is prohibited", "Trong công thành, cấm dịch chuyển tới Thung lũng Băng");
            Put("Insufficient level", "Không đủ cấp");
            Put("Reached fruit usage limit", "Đã đạt giới hạn dùng quả");
            Put("Item is currently in use", "Vật phẩm đang được sử dụng");
            // These two keys also appear in ContainsLongFirst. Here they translate a message that
            // is exactly this text; the list entries translate them when they are embedded in
            // longer text.
            Put("does not meet the required entry level", "Không đủ cấp để vào");
            Put("Not enough inventory space", "Không đủ chỗ trong túi đồ");
            return d;
        }

        /// <summary>
        /// Rewrites every RxObtainedExp match as "Nhận được &lt;n&gt; EXP", copies the text between
        /// matches unchanged and resumes scanning at the end of each match. For "You have obtained
        /// 150 EXP, you obtained 20 exp" it produces "Nhận được 150 EXP, Nhận được 20 EXP". Input
        /// with no match is returned as the same string instance, and no new string is built.
        /// </summary>
        private static string ReplaceObtainedExpIlSafe(string input)
        {
            // Null and empty input come back exactly as given.
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            const string prefix = "Nhận được ";
            const string suffix = " EXP";
            // The capacity is only a starting size; the builder grows if the output turns out
            // longer.
            var sb = new StringBuilder(input.Length + 32);
            var idx = 0;
            while (idx < input.Length)
            {
                // Searches from idx onward. Every match spans at least "You obtained" plus a
                // digit, so idx always moves forward and the loop ends.
                var m = RxObtainedExp.Match(input, idx);
                if (!m.Success)
                {
                    break;
                }

                // Copies the unmatched stretch between the previous match end and this match, then
                // the Vietnamese wording built from group 2. The English words and the optional
                // "have" are dropped.
                sb.Append(input, idx, m.Index - idx);
                sb.Append(prefix);
                sb.Append(m.Groups[2].Value);
                sb.Append(suffix);
                idx = m.Index + m.Length;
            }

            // The builder can only be empty when the very first search failed, because every match
            // appends the prefix. In that case the original string is returned untouched.
            if (sb.Length == 0)
            {
                return input;
            }

            // Appends whatever follows the last match. This is zero characters when a match ended
            // the string.
            sb.Append(input, idx, input.Length - idx);
            return sb.ToString();
        }

        /// <summary>
        /// 服务端下发补语的统一入口：精确表优先，其余按顺序 Regex/Contains。
        /// </summary>
        public static string LocalizeServerText(string s)
        {
            // Null becomes an empty string and an empty string is returned as is, so this method
            // never returns null.
            if (string.IsNullOrEmpty(s))
            {
                return s ?? string.Empty;
            }

            // A whole-string hit ends processing here, so the regex and fragment stages never
            // touch these messages.
            if (Exact.TryGetValue(s, out var full))
            {
                return full;
            }

            // Each later stage replaces t with its own output, so the stages chain in this order.
            // A later stage only sees what earlier ones left in English.
            var t = s;
            foreach (var (rx, to) in RegexReplacements)
            {
                t = rx.Replace(t, to);
            }

            // Translates "Unknown error: n" wherever it appears inside longer text, which the
            // Exact entry for "Unknown error" cannot do.
            t = RxUnknownErr.Replace(t, @"Lỗi không xác định:$1");
            t = ReplaceObtainedExpIlSafe(t);

            // 匿名嵌在长英文里（Boss 公告）
            t = t.Replace("World Boss will [appear at]", "Boss thế giới sau ");
            // string.Replace here is ordinal and case-sensitive, unlike the other stages. Only
            // these exact capitalisations of the boss-announcement pieces are translated.
            t = t.Replace("Will spawn in", " sẽ xuất hiện tại ");
            t = t.Replace("Coordinates:", "Tọa độ:");

            // Each listed fragment is replaced at every occurrence, ignoring case, and the list is
            // walked from first to last.
            foreach (var (from, to) in ContainsLongFirst)
            {
                // This IndexOf test skips building a regex for entries that are absent from the
                // text.
                if (t.IndexOf(from, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Regex.Escape makes characters such as '.' and '?' in the fragment literal,
                    // so ". Confirm?" matches only itself. The target is read as a replacement
                    // pattern, so a '$' in it would be taken as a group reference.
                    t = Regex.Replace(t, Regex.Escape(from), to, RegexOptions.IgnoreCase);
                }
            }

            return t ?? s;
        }

        /// <summary>带 try/catch 的入口，异常时返回原文。</summary>
        public static string LocalizeServerTextSafe(this string s)
        {
            // Called as an extension on a string. Null gives an empty string without entering
            // LocalizeServerText.
            if (s == null)
            {
                return string.Empty;
            }

            if (s.Length == 0)
            {
                return s;
            }

            // Any exception thrown by the translation stages is caught below, so the caller gets
            // the original text rather than an exception.
            try
            {
                var u = LocalizeServerText(s);
                // A non-empty input never comes back empty; the original text is kept instead.
                if (string.IsNullOrEmpty(u))
                {
                    return s;
                }

                return u;
            }
            catch (Exception e)
            {
                // Writes the exception message and stack trace to Unity's error log, then falls
                // back to the untranslated text.
                Debug.LogError("[RuntimeTextLocalize] LocalizeServerText failed, using raw. " + e.Message + "\n" + e.StackTrace);
                return s;
            }
        }
    }
}
