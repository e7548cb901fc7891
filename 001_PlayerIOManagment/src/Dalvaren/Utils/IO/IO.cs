/*
 * File-system helpers for copying, searching and cleaning folder trees, with Unity-style ".meta"
 * files treated as companions rather than content. Files walks subdirectories and gathers matching
 * paths into one shared list. Folders copies trees without metadata, builds relative paths through
 * Uri, and removes target files that mirror a source tree. DeleteFilesThatMatch runs three steps
 * in order: it collects source files into a static list, deletes their counterparts and any
 * ".meta" beside them, then prunes folders left holding nothing but metadata.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dalvaren.Utils.IO{
	public class Files{

		public static List<string> DirSearch(string sDir, string searchPattern){
	        var files = new List<string>();
	        DirSearch(sDir, searchPattern, files);
	        return files;
	    }

	    /// <summary>
	    /// Adds each file found in every directory below sDir into currentList, and returns that
	    /// same list.
	    /// </summary>
	    public static List<string> DirSearch(string sDir, string searchPattern, List<string> currentList){
	        foreach (string d in Directory.GetDirectories(sDir))
	        {
	            foreach (string f in Directory.GetFiles(d, searchPattern))
	            {
	                currentList.Add(f);
	            }
	            DirSearch(d, searchPattern, currentList);
	        }

	       	return currentList;
	    }
	}

	public class Folders{

		/// <summary>
		/// Filled by CollectFiles and read by DeleteMatches; each DeleteFilesThatMatch call resets
		/// it.
		/// </summary>
		static List<FileInfo> sourceFiles;

		public static void CopyAll(string source, string target) {
	        CopyAll (new DirectoryInfo (source), new DirectoryInfo (target));
	    }
	 
	    
		public static void CopyAll(DirectoryInfo source, DirectoryInfo target) {
		    if(!Directory.Exists(target.FullName)){
		        Directory.CreateDirectory(target.FullName);
		    }
		 
		    foreach (FileInfo fi in source.GetFiles()){
		        // The test looks at the whole path text, ignoring case, so a file inside a folder
		        // whose name contains ".meta" is skipped as well.
		        if(!fi.ToString().ToLower().Contains(".meta"))
		            fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
		    }
		 
		    foreach (DirectoryInfo diSourceSubDir in source.GetDirectories()){
		        // CreateSubdirectory succeeds when the folder already exists, so copying onto an
		        // existing tree merges into it and overwrites files.
		        DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
		        CopyAll(diSourceSubDir, nextTargetSubDir);
		    }
		}
		
		public static string MakeRelativePath(string fromPath, string toPath){
		    if (string.IsNullOrEmpty(fromPath))
		        throw new ArgumentNullException("fromPath");
		    if (string.IsNullOrEmpty(toPath))
		        throw new ArgumentNullException("toPath");
		
		    // Both paths must be absolute or Uri throws. A folder needs a trailing separator: from
		    // "C:/a/b" to "C:/a/b/c.txt" gives "b\c.txt", while from "C:/a/b/" it gives "c.txt".
		    Uri fromUri = new Uri(fromPath);
		    Uri toUri = new Uri(toPath);
		 
		    Uri relativeUri = fromUri.MakeRelativeUri(toUri);
		    String relativePath = Uri.UnescapeDataString(relativeUri.ToString());
		
		    return relativePath.Replace('/', Path.DirectorySeparatorChar);
		}
		
		public static void DeleteEmptyFolders(string source){
			DeleteEmptyFolders (new DirectoryInfo (source));
	    }
		
		public static void DeleteEmptyFolders(DirectoryInfo source){
		    // Children are pruned first, so a parent emptied by deleting its children is removed
		    // in the same pass; the root folder itself is never deleted.
		    foreach (DirectoryInfo diSourceSubDir in source.GetDirectories()){
		        DeleteEmptyFolders(diSourceSubDir);
		        
		        if(IsEmpty(diSourceSubDir))
		            Directory.Delete(diSourceSubDir.ToString(), true);
		    }
		}
		
		static bool IsEmpty(DirectoryInfo source){
			// A folder counts as empty when all of its files are ".meta" files and it has no
			// subfolders.
			int metaFileCount = source.GetFiles("*.meta").Length;
			bool isEmpty = metaFileCount == source.GetFiles().Length;
			 
		    return isEmpty && source.GetDirectories().Length == 0;
		}
		
		public static void DeleteFilesThatMatch(string source, string target){
			DeleteFilesThatMatch (new DirectoryInfo (source), new DirectoryInfo (target));
	    }
		
		public static void DeleteFilesThatMatch(DirectoryInfo source, DirectoryInfo target){
		    sourceFiles = new List<FileInfo>();
		    
		    CollectFiles(source);
		    DeleteMatches(source, target);
		    DeleteEmptyFolders(target);
		}
		
		static void CollectFiles(DirectoryInfo source){
		    foreach (FileInfo fi in source.GetFiles()){
		        if(!fi.ToString().ToLower().Contains(".meta"))
		            sourceFiles.Add(fi);
		    }
		 
		    foreach (DirectoryInfo diSourceSubDir in source.GetDirectories()){
		        CollectFiles(diSourceSubDir);
		    }
		}
		
		static void DeleteMatches(DirectoryInfo source, DirectoryInfo target){
		    foreach (FileInfo fi in sourceFiles){
		        
		        // The relative path comes from cutting the source path text out of the file path,
		        // so source must be written the same way it appears in each FileInfo.
		        string relativePath = fi.ToString().Replace(source.ToString(),string.Empty).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		        string toDelete = Path.Combine(target.ToString(), relativePath);
		        string toDeleteMeta = toDelete+".meta";
		
		        if(File.Exists(toDelete))
		            File.Delete(toDelete);
		        if(File.Exists(toDeleteMeta))
		            File.Delete(toDeleteMeta);
		    }
		}
	}
}
