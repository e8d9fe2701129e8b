/*
 * Removes versioned WASM module folders left on disk once an uninstall has finished. Installer
 * tooling calls OnAfterUninstall, which builds up to four text file paths from the "doc" and
 * "path" install parameters. For each of those files that exists, it reads a base folder from the
 * file and recursively deletes every listed versioned folder directly under that base. When the
 * base contains \LocalCache\Packages\Community, the same versions are also deleted, under
 * all-lowercase names, in a second location where that segment is replaced by
 * \LocalState\packages. Every step runs inside one try block whose catch discards any exception,
 * so no exception leaves OnAfterUninstall.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.Linq;


namespace remove_WASMfolder
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling that scans the assembly, such as InstallUtil or a
    /// setup project custom action, create this class and call its overrides. That tooling fills
    /// Context.Parameters from its own arguments, so the "doc" and "path" values read below must be
    /// passed there, in the form /doc=... and /path=....
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class RemoveFiles : Installer
    {
        /// <summary>
        /// Runs once the add-on's own files are gone. It works through up to four saved path files
        /// in a fixed order: doc\dorviVan\path.txt, path\dorviVan\path.txt, doc\dorviVan\path2024.txt
        /// and path\dorviVan\path2024.txt. Each one that exists gets its own pass, but the passes
        /// share one try block, so a failure in an early pass stops the later ones.
        /// </summary>
        protected override void OnAfterUninstall(System.Collections.IDictionary savedState)
        {
            // All four passes share this single try. The first exception from a missing parameter,
            // an unreadable path file or a failed delete jumps straight to the catch. No later
            // folder or pass is then attempted, and whatever was already deleted stays deleted.
            try
            {
                // Context.Parameters gives null for a key that was not passed, and Path.Combine
                // throws on null, so a missing "doc" or "path" argument ends the method here,
                // before any file is checked. The trailing backslash on the middle part is
                // harmless because Path.Combine adds no second separator: doc = C:\D gives
                // C:\D\dorviVan\path.txt.
                string path = Path.Combine(Context.Parameters["doc"], @"dorviVan\", "path.txt");
                // Same file name, resolved under the "path" parameter instead of "doc". The two
                // files are handled independently, so when both exist they get two separate
                // passes, one after the other.
                string path2 = Path.Combine(Context.Parameters["path"], @"dorviVan\", "path.txt");

                // The path2024.txt files are the third and fourth sources. They are combined
                // exactly like the first two and differ only in file name. Note which variable
                // holds which file, since path1 and path2 do not follow the order of the passes.
                string path1 = Path.Combine(Context.Parameters["doc"], @"dorviVan\", "path2024.txt");
                string path3 = Path.Combine(Context.Parameters["path"], @"dorviVan\", "path2024.txt");

                // All four existence checks are made up front, before any deletion, so the choice
                // of passes is fixed here. A file that disappears between this check and its
                // ReadLines call makes that call throw, and every remaining pass is skipped.
                bool docFileExists = File.Exists(path);
                bool pathFileExists = File.Exists(path2);

                bool doc2024FileExists = File.Exists(path1);
                bool path2024FileExists = File.Exists(path3);

                // First pass, driven by doc\dorviVan\path.txt.
                if (docFileExists)
                {
                    // File.ReadLines is lazy: the file is opened and read when the sequence is
                    // enumerated, not on this line. Join enumerates it once here, and
                    // rereadFolderPath below enumerates it again, which opens and reads the file a
                    // second time.
                    IEnumerable<string> folders = File.ReadLines(path);
                    // A file holding one line such as C:\Mods gives exactly C:\Mods as the base.
                    // More lines are joined with Environment.NewLine into one string, and every
                    // folder path built below starts with that whole string. An empty file gives
                    // an empty base, so the names become rooted paths such as \dorviVan_WASM_V1.0
                    // that resolve against the current drive's root.
                    string folderPath = string.Join(Environment.NewLine, folders);

                    // Names are appended with a literal backslash rather than Path.Combine. A base
                    // saved with a trailing backslash therefore yields a doubled separator:
                    // C:\Mods\ plus \dorviVan_WASM_V2.0.1 gives C:\Mods\\dorviVan_WASM_V2.0.1.
                    string MP200 = folderPath + "\\dorviVan_WASM_V2.0.1";
                    string MP201 = folderPath + "\\dorviVan_WASM_V2.0.0";
                    string MP202 = folderPath + "\\dorviVan_WASM_V1.0.9";
                    string MP203 = folderPath + "\\dorviVan_WASM_V1.0.8";
                    string MP204 = folderPath + "\\dorviVan_WASM_V1.0.7";
                    string MP205 = folderPath + "\\dorviVan_WASM_V1.0.6";
                    string MP206 = folderPath + "\\dorviVan_WASM_V1.0.5";
                    string MP207 = folderPath + "\\dorviVan_WASM_V1.0.4";
                    string MP208 = folderPath + "\\dorviVan_WASM_V1.0.3";
                    string MP209 = folderPath + "\\dorviVan_WASM_V1.0.2";
                    string MP210 = folderPath + "\\dorviVan_WASM_V1.0.1";
                    string MP211 = folderPath + "\\dorviVan_WASM_V1.0";

                    // Existence of the twelve folders from V1.0 to V2.0.1 is cached now, and their
                    // deletes further down act on these flags without checking again. If one of
                    // them is removed by something else in between, Directory.Delete throws
                    // DirectoryNotFoundException and the rest of the method is skipped.
                    bool exists0 = System.IO.Directory.Exists(MP200);
                    bool exists1 = System.IO.Directory.Exists(MP201);
                    bool exists2 = System.IO.Directory.Exists(MP202);
                    bool exists3 = System.IO.Directory.Exists(MP203);
                    bool exists4 = System.IO.Directory.Exists(MP204);
                    bool exists5 = System.IO.Directory.Exists(MP205);
                    bool exists6 = System.IO.Directory.Exists(MP206);
                    bool exists7 = System.IO.Directory.Exists(MP207);
                    bool exists8 = System.IO.Directory.Exists(MP208);
                    bool exists9 = System.IO.Directory.Exists(MP209);
                    bool exists10 = System.IO.Directory.Exists(MP210);
                    bool exists11 = System.IO.Directory.Exists(MP211);

                    // These six newer versions, V2.0.2 to V2.0.7, are checked and deleted one at a
                    // time, each check immediately before its delete. Their order differs between
                    // passes. Because the folders are independent siblings, the order only affects
                    // which ones are already gone if a delete fails partway through.
                    string MP212 = folderPath + "\\dorviVan_WASM_V2.0.3";
                    string MP213 = folderPath + "\\dorviVan_WASM_V2.0.2";
                    string MP214 = folderPath + "\\dorviVan_WASM_V2.0.4";
                    string MP215 = folderPath + "\\dorviVan_WASM_V2.0.5";
                    string MP216 = folderPath + "\\dorviVan_WASM_V2.0.6";
                    string MP217 = folderPath + "\\dorviVan_WASM_V2.0.7";

                    // Passing true deletes the folder together with all files and subfolders
                    // inside it. A file that is in use or protected can make the call throw, which
                    // ends the method and can leave this folder partly emptied.
                    if (System.IO.Directory.Exists(MP212))
                        System.IO.Directory.Delete(MP212, true);
                    if (System.IO.Directory.Exists(MP213))
                        System.IO.Directory.Delete(MP213, true);
                    if (System.IO.Directory.Exists(MP214))
                        System.IO.Directory.Delete(MP214, true);
                    if (System.IO.Directory.Exists(MP215))
                        System.IO.Directory.Delete(MP215, true);
                    if (System.IO.Directory.Exists(MP216))
                        System.IO.Directory.Delete(MP216, true);
                    if (System.IO.Directory.Exists(MP217))
                        System.IO.Directory.Delete(MP217, true);

                    // The older twelve are deleted only after the newer six. The outcome is the
                    // same either way, because all eighteen folders sit directly under folderPath
                    // and none is nested inside another.
                    if (exists0)
                        System.IO.Directory.Delete(MP200, true);
                    if (exists1)
                        System.IO.Directory.Delete(MP201, true);
                    if (exists2)
                        System.IO.Directory.Delete(MP202, true);
                    if (exists3)
                        System.IO.Directory.Delete(MP203, true);
                    if (exists4)
                        System.IO.Directory.Delete(MP204, true);
                    if (exists5)
                        System.IO.Directory.Delete(MP205, true);
                    if (exists6)
                        System.IO.Directory.Delete(MP206, true);
                    if (exists7)
                        System.IO.Directory.Delete(MP207, true);
                    if (exists8)
                        System.IO.Directory.Delete(MP208, true);
                    if (exists9)
                        System.IO.Directory.Delete(MP209, true);
                    if (exists10)
                        System.IO.Directory.Delete(MP210, true);
                    if (exists11)
                        System.IO.Directory.Delete(MP211, true);


                    // Enumerating folders again reads the path file from disk a second time.
                    // rereadFolderPath therefore equals folderPath unless the file changed while
                    // the folders above were being deleted.
                    string rereadFolderPath = string.Join(Environment.NewLine, folders);

                    // Only a base containing \LocalCache\Packages\Community gets the second
                    // location. String.Contains compares ordinally and case-sensitively, so a base
                    // saved as ...\localcache\packages\community does not match, and only the
                    // deletes above run.
                    if (rereadFolderPath.Contains("\\LocalCache\\Packages\\Community"))
                    {
                        // Replace rewrites every occurrence of the segment, not just the first.
                        // For example, C:\P\LocalCache\Packages\Community becomes
                        // C:\P\LocalState\packages, and the lowercase version names below are
                        // appended to that.
                        string storeFolderPath = rereadFolderPath.Replace("\\LocalCache\\Packages\\Community", "\\LocalState\\packages");

                        // This location uses all-lowercase folder names, dorvivan_wasm_v..., and
                        // covers the same eighteen versions as the first location: twelve here and
                        // six further down.
                        string MP220 = storeFolderPath + "\\dorvivan_wasm_v2.0.1";
                        string MP221 = storeFolderPath + "\\dorvivan_wasm_v2.0.0";
                        string MP222 = storeFolderPath + "\\dorvivan_wasm_v1.0.9";
                        string MP223 = storeFolderPath + "\\dorvivan_wasm_v1.0.8";
                        string MP224 = storeFolderPath + "\\dorvivan_wasm_v1.0.7";
                        string MP225 = storeFolderPath + "\\dorvivan_wasm_v1.0.6";
                        string MP226 = storeFolderPath + "\\dorvivan_wasm_v1.0.5";
                        string MP227 = storeFolderPath + "\\dorvivan_wasm_v1.0.4";
                        string MP228 = storeFolderPath + "\\dorvivan_wasm_v1.0.3";
                        string MP229 = storeFolderPath + "\\dorvivan_wasm_v1.0.2";
                        string MP230 = storeFolderPath + "\\dorvivan_wasm_v1.0.1";
                        string MP231 = storeFolderPath + "\\dorvivan_wasm_v1.0";

                        // Same caching as exists0 to exists11. All twelve older store folders are
                        // checked before any of the six newer ones is deleted.
                        bool exists20 = System.IO.Directory.Exists(MP220);
                        bool exists21 = System.IO.Directory.Exists(MP221);
                        bool exists22 = System.IO.Directory.Exists(MP222);
                        bool exists23 = System.IO.Directory.Exists(MP223);
                        bool exists24 = System.IO.Directory.Exists(MP224);
                        bool exists25 = System.IO.Directory.Exists(MP225);
                        bool exists26 = System.IO.Directory.Exists(MP226);
                        bool exists27 = System.IO.Directory.Exists(MP227);
                        bool exists28 = System.IO.Directory.Exists(MP228);
                        bool exists29 = System.IO.Directory.Exists(MP229);
                        bool exists210 = System.IO.Directory.Exists(MP230);
                        bool exists211 = System.IO.Directory.Exists(MP231);

                        // The six newer store versions, again checked immediately before each
                        // delete rather than through cached flags.
                        string MP232 = storeFolderPath + "\\dorvivan_wasm_v2.0.6";
                        string MP233 = storeFolderPath + "\\dorvivan_wasm_v2.0.5";
                        string MP234 = storeFolderPath + "\\dorvivan_wasm_v2.0.7";
                        string MP235 = storeFolderPath + "\\dorvivan_wasm_v2.0.4";
                        string MP236 = storeFolderPath + "\\dorvivan_wasm_v2.0.3";
                        string MP237 = storeFolderPath + "\\dorvivan_wasm_v2.0.2";

                        // Recursive delete of the whole store folder. As above, a failure here
                        // abandons every remaining folder in this pass and in all later passes.
                        if (System.IO.Directory.Exists(MP232))
                            System.IO.Directory.Delete(MP232, true);
                        if (System.IO.Directory.Exists(MP233))
                            System.IO.Directory.Delete(MP233, true);
                        if (System.IO.Directory.Exists(MP234))
                            System.IO.Directory.Delete(MP234, true);
                        if (System.IO.Directory.Exists(MP235))
                            System.IO.Directory.Delete(MP235, true);
                        if (System.IO.Directory.Exists(MP236))
                            System.IO.Directory.Delete(MP236, true);
                        if (System.IO.Directory.Exists(MP237))
                            System.IO.Directory.Delete(MP237, true);

                        // The cached flags decide each of these deletes. All folders are direct
                        // children of storeFolderPath, so none of the earlier deletes can have
                        // removed one of them.
                        if (exists20)
                            System.IO.Directory.Delete(MP220, true);
                        if (exists21)
                            System.IO.Directory.Delete(MP221, true);
                        if (exists22)
                            System.IO.Directory.Delete(MP222, true);
                        if (exists23)
                            System.IO.Directory.Delete(MP223, true);
                        if (exists24)
                            System.IO.Directory.Delete(MP224, true);
                        if (exists25)
                            System.IO.Directory.Delete(MP225, true);
                        if (exists26)
                            System.IO.Directory.Delete(MP226, true);
                        if (exists27)
                            System.IO.Directory.Delete(MP227, true);
                        if (exists28)
                            System.IO.Directory.Delete(MP228, true);
                        if (exists29)
                            System.IO.Directory.Delete(MP229, true);
                        if (exists210)
                            System.IO.Directory.Delete(MP230, true);
                        if (exists211)
                            System.IO.Directory.Delete(MP231, true);

                    }

                }

                // Second pass, driven by dorviVan\path.txt under the "path" parameter. It runs
                // even when the first pass ran. If both files name the same base, those folders
                // are already gone, every check here returns false, and nothing is deleted.
                if (pathFileExists)
                {
                    // The locals below are new variables in a new block, so nothing computed in
                    // the first pass carries over. Reading, joining and the empty-file case work
                    // exactly as in the first pass.
                    IEnumerable<string> folders = File.ReadLines(path2);
                    string folderPath = string.Join(Environment.NewLine, folders);

                    string MP200 = folderPath + "\\dorviVan_WASM_V2.0.1";
                    string MP201 = folderPath + "\\dorviVan_WASM_V2.0.0";
                    string MP202 = folderPath + "\\dorviVan_WASM_V1.0.9";
                    string MP203 = folderPath + "\\dorviVan_WASM_V1.0.8";
                    string MP204 = folderPath + "\\dorviVan_WASM_V1.0.7";
                    string MP205 = folderPath + "\\dorviVan_WASM_V1.0.6";
                    string MP206 = folderPath + "\\dorviVan_WASM_V1.0.5";
                    string MP207 = folderPath + "\\dorviVan_WASM_V1.0.4";
                    string MP208 = folderPath + "\\dorviVan_WASM_V1.0.3";
                    string MP209 = folderPath + "\\dorviVan_WASM_V1.0.2";
                    string MP210 = folderPath + "\\dorviVan_WASM_V1.0.1";
                    string MP211 = folderPath + "\\dorviVan_WASM_V1.0";

                    // Same up-front caching of the twelve older folders before any newer folder is
                    // deleted.
                    bool exists0 = System.IO.Directory.Exists(MP200);
                    bool exists1 = System.IO.Directory.Exists(MP201);
                    bool exists2 = System.IO.Directory.Exists(MP202);
                    bool exists3 = System.IO.Directory.Exists(MP203);
                    bool exists4 = System.IO.Directory.Exists(MP204);
                    bool exists5 = System.IO.Directory.Exists(MP205);
                    bool exists6 = System.IO.Directory.Exists(MP206);
                    bool exists7 = System.IO.Directory.Exists(MP207);
                    bool exists8 = System.IO.Directory.Exists(MP208);
                    bool exists9 = System.IO.Directory.Exists(MP209);
                    bool exists10 = System.IO.Directory.Exists(MP210);
                    bool exists11 = System.IO.Directory.Exists(MP211);

                    // The same six newer versions as in the first pass, only listed in a different
                    // order.
                    string MP212 = folderPath + "\\dorviVan_WASM_V2.0.6";
                    string MP213 = folderPath + "\\dorviVan_WASM_V2.0.5";
                    string MP214 = folderPath + "\\dorviVan_WASM_V2.0.7";
                    string MP215 = folderPath + "\\dorviVan_WASM_V2.0.4";
                    string MP216 = folderPath + "\\dorviVan_WASM_V2.0.3";
                    string MP217 = folderPath + "\\dorviVan_WASM_V2.0.2";

                    // Each newer folder is checked right before its recursive delete.
                    if (System.IO.Directory.Exists(MP212))
                        System.IO.Directory.Delete(MP212, true);
                    if (System.IO.Directory.Exists(MP213))
                        System.IO.Directory.Delete(MP213, true);
                    if (System.IO.Directory.Exists(MP214))
                        System.IO.Directory.Delete(MP214, true);
                    if (System.IO.Directory.Exists(MP215))
                        System.IO.Directory.Delete(MP215, true);
                    if (System.IO.Directory.Exists(MP216))
                        System.IO.Directory.Delete(MP216, true);
                    if (System.IO.Directory.Exists(MP217))
                        System.IO.Directory.Delete(MP217, true);

                    // Older folders are deleted from the flags cached earlier in this pass.
                    if (exists0)
                        System.IO.Directory.Delete(MP200, true);
                    if (exists1)
                        System.IO.Directory.Delete(MP201, true);
                    if (exists2)
                        System.IO.Directory.Delete(MP202, true);
                    if (exists3)
                        System.IO.Directory.Delete(MP203, true);
                    if (exists4)
                        System.IO.Directory.Delete(MP204, true);
                    if (exists5)
                        System.IO.Directory.Delete(MP205, true);
                    if (exists6)
                        System.IO.Directory.Delete(MP206, true);
                    if (exists7)
                        System.IO.Directory.Delete(MP207, true);
                    if (exists8)
                        System.IO.Directory.Delete(MP208, true);
                    if (exists9)
                        System.IO.Directory.Delete(MP209, true);
                    if (exists10)
                        System.IO.Directory.Delete(MP210, true);
                    if (exists11)
                        System.IO.Directory.Delete(MP211, true);


                    // Second lazy read of path2, used only to decide and build the store location.
                    string rereadFolderPath = string.Join(Environment.NewLine, folders);

                    // Same ordinal, case-sensitive segment test as in the first pass.
                    if (rereadFolderPath.Contains("\\LocalCache\\Packages\\Community"))
                    {
                        // Every occurrence of the segment is swapped for \LocalState\packages, as
                        // in the first pass.
                        string storeFolderPath = rereadFolderPath.Replace("\\LocalCache\\Packages\\Community", "\\LocalState\\packages");

                        string MP220 = storeFolderPath + "\\dorvivan_wasm_v2.0.1";
                        string MP221 = storeFolderPath + "\\dorvivan_wasm_v2.0.0";
                        string MP222 = storeFolderPath + "\\dorvivan_wasm_v1.0.9";
                        string MP223 = storeFolderPath + "\\dorvivan_wasm_v1.0.8";
                        string MP224 = storeFolderPath + "\\dorvivan_wasm_v1.0.7";
                        string MP225 = storeFolderPath + "\\dorvivan_wasm_v1.0.6";
                        string MP226 = storeFolderPath + "\\dorvivan_wasm_v1.0.5";
                        string MP227 = storeFolderPath + "\\dorvivan_wasm_v1.0.4";
                        string MP228 = storeFolderPath + "\\dorvivan_wasm_v1.0.3";
                        string MP229 = storeFolderPath + "\\dorvivan_wasm_v1.0.2";
                        string MP230 = storeFolderPath + "\\dorvivan_wasm_v1.0.1";
                        string MP231 = storeFolderPath + "\\dorvivan_wasm_v1.0";

                        // Unlike the first pass, no flag is cached for MP220 (v2.0.1). It is
                        // checked directly, right before its delete further down, while the other
                        // eleven older folders still use cached flags.
                        bool exists21 = System.IO.Directory.Exists(MP221);
                        bool exists22 = System.IO.Directory.Exists(MP222);
                        bool exists23 = System.IO.Directory.Exists(MP223);
                        bool exists24 = System.IO.Directory.Exists(MP224);
                        bool exists25 = System.IO.Directory.Exists(MP225);
                        bool exists26 = System.IO.Directory.Exists(MP226);
                        bool exists27 = System.IO.Directory.Exists(MP227);
                        bool exists28 = System.IO.Directory.Exists(MP228);
                        bool exists29 = System.IO.Directory.Exists(MP229);
                        bool exists210 = System.IO.Directory.Exists(MP230);
                        bool exists211 = System.IO.Directory.Exists(MP231);

                        // Newer store versions in yet another order; the set is still v2.0.2 to
                        // v2.0.7.
                        string MP232 = storeFolderPath + "\\dorvivan_wasm_v2.0.6";
                        string MP233 = storeFolderPath + "\\dorvivan_wasm_v2.0.7";
                        string MP234 = storeFolderPath + "\\dorvivan_wasm_v2.0.5";
                        string MP235 = storeFolderPath + "\\dorvivan_wasm_v2.0.4";
                        string MP236 = storeFolderPath + "\\dorvivan_wasm_v2.0.3";
                        string MP237 = storeFolderPath + "\\dorvivan_wasm_v2.0.2";

                        if (System.IO.Directory.Exists(MP232))
                            System.IO.Directory.Delete(MP232, true);
                        if (System.IO.Directory.Exists(MP233))
                            System.IO.Directory.Delete(MP233, true);
                        if (System.IO.Directory.Exists(MP234))
                            System.IO.Directory.Delete(MP234, true);
                        if (System.IO.Directory.Exists(MP235))
                            System.IO.Directory.Delete(MP235, true);
                        if (System.IO.Directory.Exists(MP236))
                            System.IO.Directory.Delete(MP236, true);
                        if (System.IO.Directory.Exists(MP237))
                            System.IO.Directory.Delete(MP237, true);

                        // MP220 is checked at delete time instead of through a cached flag. The
                        // result is the same unless the folder's state changes between the two
                        // points.
                        if (System.IO.Directory.Exists(MP220))
                            System.IO.Directory.Delete(MP220, true);
                        // The remaining eleven store deletes use the flags cached above.
                        if (exists21)
                            System.IO.Directory.Delete(MP221, true);
                        if (exists22)
                            System.IO.Directory.Delete(MP222, true);
                        if (exists23)
                            System.IO.Directory.Delete(MP223, true);
                        if (exists24)
                            System.IO.Directory.Delete(MP224, true);
                        if (exists25)
                            System.IO.Directory.Delete(MP225, true);
                        if (exists26)
                            System.IO.Directory.Delete(MP226, true);
                        if (exists27)
                            System.IO.Directory.Delete(MP227, true);
                        if (exists28)
                            System.IO.Directory.Delete(MP228, true);
                        if (exists29)
                            System.IO.Directory.Delete(MP229, true);
                        if (exists210)
                            System.IO.Directory.Delete(MP230, true);
                        if (exists211)
                            System.IO.Directory.Delete(MP231, true);
                    }

                }


                // Third pass, driven by path2024.txt under the "doc" parameter. It uses the same
                // version lists and the same two locations as the earlier passes.
                if (doc2024FileExists)
                {
                    // path1 holds doc\dorviVan\path2024.txt, as built at the top.
                    IEnumerable<string> folders = File.ReadLines(path1);
                    string folderPath = string.Join(Environment.NewLine, folders);

                    string MP200 = folderPath + "\\dorviVan_WASM_V2.0.1";
                    string MP201 = folderPath + "\\dorviVan_WASM_V2.0.0";
                    string MP202 = folderPath + "\\dorviVan_WASM_V1.0.9";
                    string MP203 = folderPath + "\\dorviVan_WASM_V1.0.8";
                    string MP204 = folderPath + "\\dorviVan_WASM_V1.0.7";
                    string MP205 = folderPath + "\\dorviVan_WASM_V1.0.6";
                    string MP206 = folderPath + "\\dorviVan_WASM_V1.0.5";
                    string MP207 = folderPath + "\\dorviVan_WASM_V1.0.4";
                    string MP208 = folderPath + "\\dorviVan_WASM_V1.0.3";
                    string MP209 = folderPath + "\\dorviVan_WASM_V1.0.2";
                    string MP210 = folderPath + "\\dorviVan_WASM_V1.0.1";
                    string MP211 = folderPath + "\\dorviVan_WASM_V1.0";

                    // Cached existence of the twelve older folders, taken before any newer folder
                    // is removed.
                    bool exists0 = System.IO.Directory.Exists(MP200);
                    bool exists1 = System.IO.Directory.Exists(MP201);
                    bool exists2 = System.IO.Directory.Exists(MP202);
                    bool exists3 = System.IO.Directory.Exists(MP203);
                    bool exists4 = System.IO.Directory.Exists(MP204);
                    bool exists5 = System.IO.Directory.Exists(MP205);
                    bool exists6 = System.IO.Directory.Exists(MP206);
                    bool exists7 = System.IO.Directory.Exists(MP207);
                    bool exists8 = System.IO.Directory.Exists(MP208);
                    bool exists9 = System.IO.Directory.Exists(MP209);
                    bool exists10 = System.IO.Directory.Exists(MP210);
                    bool exists11 = System.IO.Directory.Exists(MP211);

                    // The newer six once more, in this pass's own order.
                    string MP212 = folderPath + "\\dorviVan_WASM_V2.0.3";
                    string MP213 = folderPath + "\\dorviVan_WASM_V2.0.2";
                    string MP214 = folderPath + "\\dorviVan_WASM_V2.0.4";
                    string MP215 = folderPath + "\\dorviVan_WASM_V2.0.7";
                    string MP216 = folderPath + "\\dorviVan_WASM_V2.0.5";
                    string MP217 = folderPath + "\\dorviVan_WASM_V2.0.6";

                    if (System.IO.Directory.Exists(MP212))
                        System.IO.Directory.Delete(MP212, true);
                    if (System.IO.Directory.Exists(MP213))
                        System.IO.Directory.Delete(MP213, true);
                    if (System.IO.Directory.Exists(MP214))
                        System.IO.Directory.Delete(MP214, true);
                    if (System.IO.Directory.Exists(MP215))
                        System.IO.Directory.Delete(MP215, true);
                    if (System.IO.Directory.Exists(MP216))
                        System.IO.Directory.Delete(MP216, true);
                    if (System.IO.Directory.Exists(MP217))
                        System.IO.Directory.Delete(MP217, true);

                    // Deletes the older folders that existed when the flags were taken.
                    if (exists0)
                        System.IO.Directory.Delete(MP200, true);
                    if (exists1)
                        System.IO.Directory.Delete(MP201, true);
                    if (exists2)
                        System.IO.Directory.Delete(MP202, true);
                    if (exists3)
                        System.IO.Directory.Delete(MP203, true);
                    if (exists4)
                        System.IO.Directory.Delete(MP204, true);
                    if (exists5)
                        System.IO.Directory.Delete(MP205, true);
                    if (exists6)
                        System.IO.Directory.Delete(MP206, true);
                    if (exists7)
                        System.IO.Directory.Delete(MP207, true);
                    if (exists8)
                        System.IO.Directory.Delete(MP208, true);
                    if (exists9)
                        System.IO.Directory.Delete(MP209, true);
                    if (exists10)
                        System.IO.Directory.Delete(MP210, true);
                    if (exists11)
                        System.IO.Directory.Delete(MP211, true);

                    // Second lazy read of path1, used for the store location.
                    string rereadFolderPath = string.Join(Environment.NewLine, folders);

                    // Same ordinal, case-sensitive segment test as in the earlier passes.
                    if (rereadFolderPath.Contains("\\LocalCache\\Packages\\Community"))
                    {
                        string storeFolderPath = rereadFolderPath.Replace("\\LocalCache\\Packages\\Community", "\\LocalState\\packages");


                        // Store names are lowercase and built on the rewritten base, exactly as in
                        // the first pass.
                        string MP220 = storeFolderPath + "\\dorvivan_wasm_v2.0.1";
                        string MP221 = storeFolderPath + "\\dorvivan_wasm_v2.0.0";
                        string MP222 = storeFolderPath + "\\dorvivan_wasm_v1.0.9";
                        string MP223 = storeFolderPath + "\\dorvivan_wasm_v1.0.8";
                        string MP224 = storeFolderPath + "\\dorvivan_wasm_v1.0.7";
                        string MP225 = storeFolderPath + "\\dorvivan_wasm_v1.0.6";
                        string MP226 = storeFolderPath + "\\dorvivan_wasm_v1.0.5";
                        string MP227 = storeFolderPath + "\\dorvivan_wasm_v1.0.4";
                        string MP228 = storeFolderPath + "\\dorvivan_wasm_v1.0.3";
                        string MP229 = storeFolderPath + "\\dorvivan_wasm_v1.0.2";
                        string MP230 = storeFolderPath + "\\dorvivan_wasm_v1.0.1";
                        string MP231 = storeFolderPath + "\\dorvivan_wasm_v1.0";

                        // This pass caches all twelve older store flags, exists20 included, as the
                        // first pass does.
                        bool exists20 = System.IO.Directory.Exists(MP220);
                        bool exists21 = System.IO.Directory.Exists(MP221);
                        bool exists22 = System.IO.Directory.Exists(MP222);
                        bool exists23 = System.IO.Directory.Exists(MP223);
                        bool exists24 = System.IO.Directory.Exists(MP224);
                        bool exists25 = System.IO.Directory.Exists(MP225);
                        bool exists26 = System.IO.Directory.Exists(MP226);
                        bool exists27 = System.IO.Directory.Exists(MP227);
                        bool exists28 = System.IO.Directory.Exists(MP228);
                        bool exists29 = System.IO.Directory.Exists(MP229);
                        bool exists210 = System.IO.Directory.Exists(MP230);
                        bool exists211 = System.IO.Directory.Exists(MP231);

                        string MP232 = storeFolderPath + "\\dorvivan_wasm_v2.0.6";
                        string MP233 = storeFolderPath + "\\dorvivan_wasm_v2.0.5";
                        string MP234 = storeFolderPath + "\\dorvivan_wasm_v2.0.7";
                        string MP235 = storeFolderPath + "\\dorvivan_wasm_v2.0.4";
                        string MP236 = storeFolderPath + "\\dorvivan_wasm_v2.0.3";
                        string MP237 = storeFolderPath + "\\dorvivan_wasm_v2.0.2";

                        // Newer store folders are checked and deleted one by one.
                        if (System.IO.Directory.Exists(MP232))
                            System.IO.Directory.Delete(MP232, true);
                        if (System.IO.Directory.Exists(MP233))
                            System.IO.Directory.Delete(MP233, true);
                        if (System.IO.Directory.Exists(MP234))
                            System.IO.Directory.Delete(MP234, true);
                        if (System.IO.Directory.Exists(MP235))
                            System.IO.Directory.Delete(MP235, true);
                        if (System.IO.Directory.Exists(MP236))
                            System.IO.Directory.Delete(MP236, true);
                        if (System.IO.Directory.Exists(MP237))
                            System.IO.Directory.Delete(MP237, true);

                        // Cached flags drive the older store deletes.
                        if (exists20)
                            System.IO.Directory.Delete(MP220, true);
                        if (exists21)
                            System.IO.Directory.Delete(MP221, true);
                        if (exists22)
                            System.IO.Directory.Delete(MP222, true);
                        if (exists23)
                            System.IO.Directory.Delete(MP223, true);
                        if (exists24)
                            System.IO.Directory.Delete(MP224, true);
                        if (exists25)
                            System.IO.Directory.Delete(MP225, true);
                        if (exists26)
                            System.IO.Directory.Delete(MP226, true);
                        if (exists27)
                            System.IO.Directory.Delete(MP227, true);
                        if (exists28)
                            System.IO.Directory.Delete(MP228, true);
                        if (exists29)
                            System.IO.Directory.Delete(MP229, true);
                        if (exists210)
                            System.IO.Directory.Delete(MP230, true);
                        if (exists211)
                            System.IO.Directory.Delete(MP231, true);
                    }
                }


                // Fourth and last pass, driven by path2024.txt under the "path" parameter. It can
                // find nothing left when an earlier pass named the same base.
                if (path2024FileExists)
                {
                    // path3 holds path\dorviVan\path2024.txt.
                    IEnumerable<string> folders = File.ReadLines(path3);
                    string folderPath = string.Join(Environment.NewLine, folders);

                    string MP200 = folderPath + "\\dorviVan_WASM_V2.0.1";
                    string MP201 = folderPath + "\\dorviVan_WASM_V2.0.0";
                    string MP202 = folderPath + "\\dorviVan_WASM_V1.0.9";
                    string MP203 = folderPath + "\\dorviVan_WASM_V1.0.8";
                    string MP204 = folderPath + "\\dorviVan_WASM_V1.0.7";
                    string MP205 = folderPath + "\\dorviVan_WASM_V1.0.6";
                    string MP206 = folderPath + "\\dorviVan_WASM_V1.0.5";
                    string MP207 = folderPath + "\\dorviVan_WASM_V1.0.4";
                    string MP208 = folderPath + "\\dorviVan_WASM_V1.0.3";
                    string MP209 = folderPath + "\\dorviVan_WASM_V1.0.2";
                    string MP210 = folderPath + "\\dorviVan_WASM_V1.0.1";
                    string MP211 = folderPath + "\\dorviVan_WASM_V1.0";

                    // Same up-front caching of the twelve older folders.
                    bool exists0 = System.IO.Directory.Exists(MP200);
                    bool exists1 = System.IO.Directory.Exists(MP201);
                    bool exists2 = System.IO.Directory.Exists(MP202);
                    bool exists3 = System.IO.Directory.Exists(MP203);
                    bool exists4 = System.IO.Directory.Exists(MP204);
                    bool exists5 = System.IO.Directory.Exists(MP205);
                    bool exists6 = System.IO.Directory.Exists(MP206);
                    bool exists7 = System.IO.Directory.Exists(MP207);
                    bool exists8 = System.IO.Directory.Exists(MP208);
                    bool exists9 = System.IO.Directory.Exists(MP209);
                    bool exists10 = System.IO.Directory.Exists(MP210);
                    bool exists11 = System.IO.Directory.Exists(MP211);

                    // Newer six in this pass's order; the set is unchanged.
                    string MP212 = folderPath + "\\dorviVan_WASM_V2.0.6";
                    string MP213 = folderPath + "\\dorviVan_WASM_V2.0.7";
                    string MP214 = folderPath + "\\dorviVan_WASM_V2.0.5";
                    string MP215 = folderPath + "\\dorviVan_WASM_V2.0.4";
                    string MP216 = folderPath + "\\dorviVan_WASM_V2.0.3";
                    string MP217 = folderPath + "\\dorviVan_WASM_V2.0.2";

                    if (System.IO.Directory.Exists(MP212))
                        System.IO.Directory.Delete(MP212, true);
                    if (System.IO.Directory.Exists(MP213))
                        System.IO.Directory.Delete(MP213, true);
                    if (System.IO.Directory.Exists(MP214))
                        System.IO.Directory.Delete(MP214, true);
                    if (System.IO.Directory.Exists(MP215))
                        System.IO.Directory.Delete(MP215, true);
                    if (System.IO.Directory.Exists(MP216))
                        System.IO.Directory.Delete(MP216, true);
                    if (System.IO.Directory.Exists(MP217))
                        System.IO.Directory.Delete(MP217, true);

                    // Older folders are deleted according to the cached flags.
                    if (exists0)
                        System.IO.Directory.Delete(MP200, true);
                    if (exists1)
                        System.IO.Directory.Delete(MP201, true);
                    if (exists2)
                        System.IO.Directory.Delete(MP202, true);
                    if (exists3)
                        System.IO.Directory.Delete(MP203, true);
                    if (exists4)
                        System.IO.Directory.Delete(MP204, true);
                    if (exists5)
                        System.IO.Directory.Delete(MP205, true);
                    if (exists6)
                        System.IO.Directory.Delete(MP206, true);
                    if (exists7)
                        System.IO.Directory.Delete(MP207, true);
                    if (exists8)
                        System.IO.Directory.Delete(MP208, true);
                    if (exists9)
                        System.IO.Directory.Delete(MP209, true);
                    if (exists10)
                        System.IO.Directory.Delete(MP210, true);
                    if (exists11)
                        System.IO.Directory.Delete(MP211, true);

                    // Second lazy read of path3, used for the store location.
                    string rereadFolderPath = string.Join(Environment.NewLine, folders);

                    // Same ordinal, case-sensitive segment test as in the earlier passes.
                    if (rereadFolderPath.Contains("\\LocalCache\\Packages\\Community"))
                    {
                        // Every occurrence of the segment is rewritten, as in the first pass.
                        string storeFolderPath = rereadFolderPath.Replace("\\LocalCache\\Packages\\Community", "\\LocalState\\packages");

                        string MP220 = storeFolderPath + "\\dorvivan_wasm_v2.0.1";
                        string MP221 = storeFolderPath + "\\dorvivan_wasm_v2.0.0";
                        string MP222 = storeFolderPath + "\\dorvivan_wasm_v1.0.9";
                        string MP223 = storeFolderPath + "\\dorvivan_wasm_v1.0.8";
                        string MP224 = storeFolderPath + "\\dorvivan_wasm_v1.0.7";
                        string MP225 = storeFolderPath + "\\dorvivan_wasm_v1.0.6";
                        string MP226 = storeFolderPath + "\\dorvivan_wasm_v1.0.5";
                        string MP227 = storeFolderPath + "\\dorvivan_wasm_v1.0.4";
                        string MP228 = storeFolderPath + "\\dorvivan_wasm_v1.0.3";
                        string MP229 = storeFolderPath + "\\dorvivan_wasm_v1.0.2";
                        string MP230 = storeFolderPath + "\\dorvivan_wasm_v1.0.1";
                        string MP231 = storeFolderPath + "\\dorvivan_wasm_v1.0";

                        // As in the second pass, MP220 gets no cached flag and is checked directly
                        // at its delete below.
                        bool exists21 = System.IO.Directory.Exists(MP221);
                        bool exists22 = System.IO.Directory.Exists(MP222);
                        bool exists23 = System.IO.Directory.Exists(MP223);
                        bool exists24 = System.IO.Directory.Exists(MP224);
                        bool exists25 = System.IO.Directory.Exists(MP225);
                        bool exists26 = System.IO.Directory.Exists(MP226);
                        bool exists27 = System.IO.Directory.Exists(MP227);
                        bool exists28 = System.IO.Directory.Exists(MP228);
                        bool exists29 = System.IO.Directory.Exists(MP229);
                        bool exists210 = System.IO.Directory.Exists(MP230);
                        bool exists211 = System.IO.Directory.Exists(MP231);

                        string MP232 = storeFolderPath + "\\dorvivan_wasm_v2.0.6";
                        string MP233 = storeFolderPath + "\\dorvivan_wasm_v2.0.5";
                        string MP234 = storeFolderPath + "\\dorvivan_wasm_v2.0.7";
                        string MP235 = storeFolderPath + "\\dorvivan_wasm_v2.0.4";
                        string MP236 = storeFolderPath + "\\dorvivan_wasm_v2.0.3";
                        string MP237 = storeFolderPath + "\\dorvivan_wasm_v2.0.2";

                        // Newer store folders are checked and deleted one by one.
                        if (System.IO.Directory.Exists(MP232))
                            System.IO.Directory.Delete(MP232, true);
                        if (System.IO.Directory.Exists(MP233))
                            System.IO.Directory.Delete(MP233, true);
                        if (System.IO.Directory.Exists(MP234))
                            System.IO.Directory.Delete(MP234, true);
                        if (System.IO.Directory.Exists(MP235))
                            System.IO.Directory.Delete(MP235, true);
                        if (System.IO.Directory.Exists(MP236))
                            System.IO.Directory.Delete(MP236, true);
                        if (System.IO.Directory.Exists(MP237))
                            System.IO.Directory.Delete(MP237, true);

                        // Checked at delete time, matching the second pass rather than the first
                        // and third.
                        if (System.IO.Directory.Exists(MP220))
                            System.IO.Directory.Delete(MP220, true);
                        if (exists21)
                            System.IO.Directory.Delete(MP221, true);
                        if (exists22)
                            System.IO.Directory.Delete(MP222, true);
                        if (exists23)
                            System.IO.Directory.Delete(MP223, true);
                        if (exists24)
                            System.IO.Directory.Delete(MP224, true);
                        if (exists25)
                            System.IO.Directory.Delete(MP225, true);
                        if (exists26)
                            System.IO.Directory.Delete(MP226, true);
                        if (exists27)
                            System.IO.Directory.Delete(MP227, true);
                        if (exists28)
                            System.IO.Directory.Delete(MP228, true);
                        if (exists29)
                            System.IO.Directory.Delete(MP229, true);
                        if (exists210)
                            System.IO.Directory.Delete(MP230, true);
                        if (exists211)
                            System.IO.Directory.Delete(MP231, true);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from any pass lands here and is discarded without being logged.
                // Folders already deleted stay gone, the rest are left in place, and control
                // returns to the installer as if the cleanup had completed.
                return;
            }
            

        }
    }
}
