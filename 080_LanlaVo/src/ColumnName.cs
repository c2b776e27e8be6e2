namespace LanlaVo
{
	// Token: 0x0200051A RID: 1306
	public enum ColumnName
	{
		// Token: 0x04000C49 RID: 3145
		UserField = -2,
		// Token: 0x04000C4A RID: 3146
		UnDefined = -1,
		// Token: 0x04000C4B RID: 3147
		Asset_Category = 0,
		// Token: 0x04000C4C RID: 3148
		Asset_Name,
		// Token: 0x04000C4D RID: 3149
		Asset_Ganged,
		// Token: 0x04000C4E RID: 3150
		Asset_FillAndKeyType,
		// Token: 0x04000C4F RID: 3151
		Asset_InterestLevel,
		// Token: 0x04000C50 RID: 3152
		Asset_TCIn,
		// Token: 0x04000C51 RID: 3153
		Asset_TCInDate,
		// Token: 0x04000C52 RID: 3154
		Asset_TCOut,
		// Token: 0x04000C53 RID: 3155
		Asset_TCOutDate,
		// Token: 0x04000C54 RID: 3156
		Asset_TCDuration,
		// Token: 0x04000C55 RID: 3157
		Asset_CreationDate,
		// Token: 0x04000C56 RID: 3158
		Asset_LimitIn,
		// Token: 0x04000C57 RID: 3159
		Asset_LimitInDate,
		// Token: 0x04000C58 RID: 3160
		Asset_LimitOut,
		// Token: 0x04000C59 RID: 3161
		Asset_LimitOutDate,
		// Token: 0x04000C5A RID: 3162
		Asset_LimitDuration,
		// Token: 0x04000C5B RID: 3163
		Asset_LTCIn,
		// Token: 0x04000C5C RID: 3164
		Asset_LTCINDate,
		// Token: 0x04000C5D RID: 3165
		Asset_LTCOut,
		// Token: 0x04000C5E RID: 3166
		Asset_LTCOutDate,
		// Token: 0x04000C5F RID: 3167
		Asset_LTCLimitIN,
		// Token: 0x04000C60 RID: 3168
		Asset_LTCLimitINDate,
		// Token: 0x04000C61 RID: 3169
		Asset_LTCLimitOut,
		// Token: 0x04000C62 RID: 3170
		Asset_LTCLimitOutDate,
		// Token: 0x04000C63 RID: 3171
		Asset_Keyword,
		// Token: 0x04000C64 RID: 3172
		Asset_Participant,
		// Token: 0x04000C65 RID: 3173
		Asset_TapeID,
		// Token: 0x04000C66 RID: 3174
		Asset_Thumbnail,
		// Token: 0x04000C67 RID: 3175
		AssetItem_AudioType,
		// Token: 0x04000C68 RID: 3176
		AssetItem_Type,
		// Token: 0x04000C69 RID: 3177
		AssetItem_Name,
		// Token: 0x04000C6A RID: 3178
		AssetItem_Camera,
		// Token: 0x04000C6B RID: 3179
		AssetItem_ClipLouthID,
		// Token: 0x04000C6C RID: 3180
		AssetItem_ClipMaterialID,
		// Token: 0x04000C6D RID: 3181
		AssetItem_CameraPref,
		// Token: 0x04000C6E RID: 3182
		AssetItem_KeyThumbnail,
		// Token: 0x04000C6F RID: 3183
		AssetItem_MaterialCreationDate,
		// Token: 0x04000C70 RID: 3184
		AssetItem_FillAndKeyLouthID,
		// Token: 0x04000C71 RID: 3185
		AssetItem_AspectRatio,
		// Token: 0x04000C72 RID: 3186
		AssetItem_VideoFormat,
		// Token: 0x04000C73 RID: 3187
		AssetItem_VideoFrequency,
		// Token: 0x04000C74 RID: 3188
		AssetItem_VideoCompressionType,
		// Token: 0x04000C75 RID: 3189
		AssetItem_VideoCompressionRate,
		// Token: 0x04000C76 RID: 3190
		AssetItem_VBI,
		// Token: 0x04000C77 RID: 3191
		AssetItem_DisplayLsmKey,
		// Token: 0x04000C78 RID: 3192
		AssetItem_Owner,
		// Token: 0x04000C79 RID: 3193
		AssetItem_Diffstatus,
		// Token: 0x04000C7A RID: 3194
		AssetItem_ProtectedStatus,
		// Token: 0x04000C7B RID: 3195
		AssetItem_OperationPending,
		// Token: 0x04000C7C RID: 3196
		AssetItem_XFileStatus,
		// Token: 0x04000C7D RID: 3197
		AssetItem_AudioCompression,
		// Token: 0x04000C7E RID: 3198
		AssetItem_AudioFrequency,
		// Token: 0x04000C7F RID: 3199
		Bin_Type,
		// Token: 0x04000C80 RID: 3200
		Bin_Count,
		// Token: 0x04000C81 RID: 3201
		KeyThumbnail,
		// Token: 0x04000C82 RID: 3202
		Log_Thumbnail,
		// Token: 0x04000C83 RID: 3203
		Log_Description,
		// Token: 0x04000C84 RID: 3204
		Log_TimeCode,
		// Token: 0x04000C85 RID: 3205
		Log_Date,
		// Token: 0x04000C86 RID: 3206
		Log_InterestLevel,
		// Token: 0x04000C87 RID: 3207
		Log_Keyword,
		// Token: 0x04000C88 RID: 3208
		Logsheet_Name,
		// Token: 0x04000C89 RID: 3209
		Logsheet_Description,
		// Token: 0x04000C8A RID: 3210
		Logsheet_Date,
		// Token: 0x04000C8B RID: 3211
		Logsheet_Keyword,
		// Token: 0x04000C8C RID: 3212
		MediaItem_Name,
		// Token: 0x04000C8D RID: 3213
		MediaItem_Type,
		// Token: 0x04000C8E RID: 3214
		MediaItem_Role,
		// Token: 0x04000C8F RID: 3215
		MediaItem_Codec,
		// Token: 0x04000C90 RID: 3216
		MediaItem_FullPath,
		// Token: 0x04000C91 RID: 3217
		MediaItem_FileName,
		// Token: 0x04000C92 RID: 3218
		Playlist_Name,
		// Token: 0x04000C93 RID: 3219
		Playlist_Description,
		// Token: 0x04000C94 RID: 3220
		Playlist_LsmSerialNum,
		// Token: 0x04000C95 RID: 3221
		Playlist_LsmPlaylistNum,
		// Token: 0x04000C96 RID: 3222
		Playlist_DisplayLsmPlaylistNum,
		// Token: 0x04000C97 RID: 3223
		Playlist_ClipCount,
		// Token: 0x04000C98 RID: 3224
		Playlist_AuxTrackID,
		// Token: 0x04000C99 RID: 3225
		Playlist_CreationDate,
		// Token: 0x04000C9A RID: 3226
		Playlist_Duration,
		// Token: 0x04000C9B RID: 3227
		Playlist_Owner,
		// Token: 0x04000C9C RID: 3228
		Thumbnail,
		// Token: 0x04000C9D RID: 3229
		TimeLine_LsmSerialNum,
		// Token: 0x04000C9E RID: 3230
		TimeLine_LsmTimeLineNum,
		// Token: 0x04000C9F RID: 3231
		TimeLine_Name,
		// Token: 0x04000CA0 RID: 3232
		TimeLine_CreationDate,
		// Token: 0x04000CA1 RID: 3233
		TimeLine_Description,
		// Token: 0x04000CA2 RID: 3234
		TimeLine_InitialTC,
		// Token: 0x04000CA3 RID: 3235
		TimeLine_NbElem,
		// Token: 0x04000CA4 RID: 3236
		CreationDate,
		// Token: 0x04000CA5 RID: 3237
		Owner,
		// Token: 0x04000CA6 RID: 3238
		TargetJobHistory_ElementType,
		// Token: 0x04000CA7 RID: 3239
		TargetJobHistory_ElementName,
		// Token: 0x04000CA8 RID: 3240
		TargetJobHistory_TransfertType,
		// Token: 0x04000CA9 RID: 3241
		TargetJobHistory_ErrorMsg,
		// Token: 0x04000CAA RID: 3242
		TargetJobHistory_SourceType,
		// Token: 0x04000CAB RID: 3243
		TargetJobHistory_SourceDescription,
		// Token: 0x04000CAC RID: 3244
		TargetJobHistory_SourceSerialNum,
		// Token: 0x04000CAD RID: 3245
		TargetJobHistory_SourceNumUser,
		// Token: 0x04000CAE RID: 3246
		TargetJobHistory_SourceCamera,
		// Token: 0x04000CAF RID: 3247
		TargetJobHistory_SourceLsmID,
		// Token: 0x04000CB0 RID: 3248
		TargetJobHistory_SourceLouthID,
		// Token: 0x04000CB1 RID: 3249
		TargetJobHistory_SourceMaterialID,
		// Token: 0x04000CB2 RID: 3250
		TargetJobHistory_TargetType,
		// Token: 0x04000CB3 RID: 3251
		TargetJobHistory_TargetName,
		// Token: 0x04000CB4 RID: 3252
		TargetJobHistory_Destination,
		// Token: 0x04000CB5 RID: 3253
		TargetJobHistory_DestinationSerialNum,
		// Token: 0x04000CB6 RID: 3254
		TargetJobHistory_DestinationNumUser,
		// Token: 0x04000CB7 RID: 3255
		TargetJobHistory_DestinationCamera,
		// Token: 0x04000CB8 RID: 3256
		TargetJobHistory_DestinationLsmID,
		// Token: 0x04000CB9 RID: 3257
		TargetJobHistory_CreationDate,
		// Token: 0x04000CBA RID: 3258
		TargetJobHistory_LastUpdate,
		// Token: 0x04000CBB RID: 3259
		TargetJobHistory_StartTime,
		// Token: 0x04000CBC RID: 3260
		TargetJobHistory_EndTime,
		// Token: 0x04000CBD RID: 3261
		TargetJobHistory_ProgressPCT,
		// Token: 0x04000CBE RID: 3262
		TargetJobHistory_ProgressTC,
		// Token: 0x04000CBF RID: 3263
		TargetJobHistory_ProgressTCFormat,
		// Token: 0x04000CC0 RID: 3264
		TargetJobHistory_ProgressDTC,
		// Token: 0x04000CC1 RID: 3265
		TargetJobHistory_Status,
		// Token: 0x04000CC2 RID: 3266
		TargetJobHistory_TransfertDuration,
		// Token: 0x04000CC3 RID: 3267
		AssetItem_Mode,
		// Token: 0x04000CC4 RID: 3268
		TargetJobHistory_XMLFileSent,
		// Token: 0x04000CC5 RID: 3269
		TargetJobHistory_XMLFileReceived,
		// Token: 0x04000CC6 RID: 3270
		Log_Participant,
		// Token: 0x04000CC7 RID: 3271
		Log_ProfileAK,
		// Token: 0x04000CC8 RID: 3272
		Log_AssociatedClips,
		// Token: 0x04000CC9 RID: 3273
		Logsheet_Owner,
		// Token: 0x04000CCA RID: 3274
		Logsheet_Published,
		// Token: 0x04000CCB RID: 3275
		Logsheet_ProfileUF,
		// Token: 0x04000CCC RID: 3276
		Playlist_Keyword,
		// Token: 0x04000CCD RID: 3277
		Playlist_Participant,
		// Token: 0x04000CCE RID: 3278
		Playlist_FillAndKeyType,
		// Token: 0x04000CCF RID: 3279
		PlaylistItem_Mode,
		// Token: 0x04000CD0 RID: 3280
		PlaylistItem_Role,
		// Token: 0x04000CD1 RID: 3281
		AssetItem_LTCIn,
		// Token: 0x04000CD2 RID: 3282
		AssetItem_LTCInDate,
		// Token: 0x04000CD3 RID: 3283
		AssetItem_LTCOut,
		// Token: 0x04000CD4 RID: 3284
		AssetItem_LTCOutDate,
		// Token: 0x04000CD5 RID: 3285
		AssetItem_LTCLimitIN,
		// Token: 0x04000CD6 RID: 3286
		AssetItem_LTCLimitINDate,
		// Token: 0x04000CD7 RID: 3287
		AssetItem_LTCLimitOut,
		// Token: 0x04000CD8 RID: 3288
		AssetItem_LTCLimitOutDate,
		// Token: 0x04000CD9 RID: 3289
		AssetItem_USERIn,
		// Token: 0x04000CDA RID: 3290
		AssetItem_USERInDate,
		// Token: 0x04000CDB RID: 3291
		AssetItem_USEROut,
		// Token: 0x04000CDC RID: 3292
		AssetItem_USEROutDate,
		// Token: 0x04000CDD RID: 3293
		AssetItem_USERLimitIN,
		// Token: 0x04000CDE RID: 3294
		AssetItem_USERLimitINDate,
		// Token: 0x04000CDF RID: 3295
		AssetItem_USERLimitOut,
		// Token: 0x04000CE0 RID: 3296
		AssetItem_USERLimitOutDate,
		// Token: 0x04000CE1 RID: 3297
		Asset_Status,
		// Token: 0x04000CE2 RID: 3298
		AssetItem_Status,
		// Token: 0x04000CE3 RID: 3299
		AssetItem_Thumbnail,
		// Token: 0x04000CE4 RID: 3300
		BinElem_UserOrder,
		// Token: 0x04000CE5 RID: 3301
		AssetItem_VarID,
		// Token: 0x04000CE6 RID: 3302
		Log_Timecode_User,
		// Token: 0x04000CE7 RID: 3303
		Log_Date_User,
		// Token: 0x04000CE8 RID: 3304
		Log_Timecode_Tod,
		// Token: 0x04000CE9 RID: 3305
		Log_Date_Tod,
		// Token: 0x04000CEA RID: 3306
		AssetItem_Role,
		// Token: 0x04000CEB RID: 3307
		Asset_Published,
		// Token: 0x04000CEC RID: 3308
		Asset_InBins,
		// Token: 0x04000CED RID: 3309
		AssetItem_SourceName,
		// Token: 0x04000CEE RID: 3310
		AssetItem_Published,
		// Token: 0x04000CEF RID: 3311
		AssetItem_InBins,
		// Token: 0x04000CF0 RID: 3312
		AssetItem_NbChannelAV,
		// Token: 0x04000CF1 RID: 3313
		AssetItem_PurgeDate,
		// Token: 0x04000CF2 RID: 3314
		AssetItem_FileName,
		// Token: 0x04000CF3 RID: 3315
		AssetItem_FilePath,
		// Token: 0x04000CF4 RID: 3316
		MediaItem_FileSize,
		// Token: 0x04000CF5 RID: 3317
		MediaItem_LTCLimitIn,
		// Token: 0x04000CF6 RID: 3318
		MediaItem_LTCLimitOut,
		// Token: 0x04000CF7 RID: 3319
		MediaItem_CreationDate,
		// Token: 0x04000CF8 RID: 3320
		MediaItem_Mode,
		// Token: 0x04000CF9 RID: 3321
		MediaItem_NbChannelAV,
		// Token: 0x04000CFA RID: 3322
		MediaItem_AspectRatio,
		// Token: 0x04000CFB RID: 3323
		MediaItem_VideoFormat,
		// Token: 0x04000CFC RID: 3324
		MediaItem_VideoCompressionType,
		// Token: 0x04000CFD RID: 3325
		MediaItem_VideoCompressionRatio,
		// Token: 0x04000CFE RID: 3326
		MediaItem_AudioType,
		// Token: 0x04000CFF RID: 3327
		Asset_AssetItemResume,
		// Token: 0x04000D00 RID: 3328
		Log_TapeID,
		// Token: 0x04000D01 RID: 3329
		PlaylistItem_VarID,
		// Token: 0x04000D02 RID: 3330
		PlaylistItem_UmID,
		// Token: 0x04000D03 RID: 3331
		Playlist_Ganged,
		// Token: 0x04000D04 RID: 3332
		Playlist_TapeID,
		// Token: 0x04000D05 RID: 3333
		PlaylistItem_Published,
		// Token: 0x04000D06 RID: 3334
		Playlist_InBins,
		// Token: 0x04000D07 RID: 3335
		TimeLine_InBins,
		// Token: 0x04000D08 RID: 3336
		TimeLine_Owner,
		// Token: 0x04000D09 RID: 3337
		TimeLine_Published,
		// Token: 0x04000D0A RID: 3338
		TimeLine_Keyword,
		// Token: 0x04000D0B RID: 3339
		TimeLine_Duration,
		// Token: 0x04000D0C RID: 3340
		Asset_SourceName,
		// Token: 0x04000D0D RID: 3341
		AssetItem_CreateInIPEdit,
		// Token: 0x04000D0E RID: 3342
		Asset_CreateInIPEdit,
		// Token: 0x04000D0F RID: 3343
		TimeLine_AudioConfiguration,
		// Token: 0x04000D10 RID: 3344
		Logsheet_Participant,
		// Token: 0x04000D11 RID: 3345
		TargetJobHistory_XMLUnit,
		// Token: 0x04000D12 RID: 3346
		TimeLine_Participant,
		// Token: 0x04000D13 RID: 3347
		AssetItem_IsMaster,
		// Token: 0x04000D14 RID: 3348
		Playlist_FillKeyPos,
		// Token: 0x04000D15 RID: 3349
		Asset_DisplayLsmKey,
		// Token: 0x04000D16 RID: 3350
		AssetItem_Storage,
		// Token: 0x04000D17 RID: 3351
		Asset_UmID,
		// Token: 0x04000D18 RID: 3352
		Asset_VarID,
		// Token: 0x04000D19 RID: 3353
		Asset_ProtectedStatus,
		// Token: 0x04000D1A RID: 3354
		Asset_Storage,
		// Token: 0x04000D1B RID: 3355
		Asset_Profile,
		// Token: 0x04000D1C RID: 3356
		Logsheet_Profile,
		// Token: 0x04000D1D RID: 3357
		Playlist_Profile,
		// Token: 0x04000D1E RID: 3358
		Timeline_Profile,
		// Token: 0x04000D1F RID: 3359
		MediaItem_FileWrapper,
		// Token: 0x04000D20 RID: 3360
		MediaItem_MetadataSource,
		// Token: 0x04000D21 RID: 3361
		MediaItem_ImportStatus,
		// Token: 0x04000D22 RID: 3362
		MediaItem_ErrorMessage,
		// Token: 0x04000D23 RID: 3363
		TargetJobHistory_User,
		// Token: 0x04000D24 RID: 3364
		TargetJobHistory_ProcessingDevice,
		// Token: 0x04000D25 RID: 3365
		TargetJobHistory_ErrorMsgDesc,
		// Token: 0x04000D26 RID: 3366
		Log_Color,
		// Token: 0x04000D27 RID: 3367
		Asset_Multiline_Duration,
		// Token: 0x04000D28 RID: 3368
		AssetItem_3D,
		// Token: 0x04000D29 RID: 3369
		Asset_3D,
		// Token: 0x04000D2A RID: 3370
		TestLog_Level,
		// Token: 0x04000D2B RID: 3371
		TestLog_Type,
		// Token: 0x04000D2C RID: 3372
		TestLog_Date,
		// Token: 0x04000D2D RID: 3373
		TestLog_TaskName,
		// Token: 0x04000D2E RID: 3374
		TestLog_Path,
		// Token: 0x04000D2F RID: 3375
		TestLog_Text,
		// Token: 0x04000D30 RID: 3376
		TestLog_Code,
		// Token: 0x04000D31 RID: 3377
		TestLog_Application,
		// Token: 0x04000D32 RID: 3378
		TestLog_Machine,
		// Token: 0x04000D33 RID: 3379
		TestTask_Name,
		// Token: 0x04000D34 RID: 3380
		TestTask_RealStartTime,
		// Token: 0x04000D35 RID: 3381
		TestTask_RealStopTime,
		// Token: 0x04000D36 RID: 3382
		TestTask_Machine,
		// Token: 0x04000D37 RID: 3383
		TestTask_TestSet,
		// Token: 0x04000D38 RID: 3384
		TestTask_Workflow,
		// Token: 0x04000D39 RID: 3385
		MediaItem_UpdateStatus,
		// Token: 0x04000D3A RID: 3386
		MediaItem_UpdateRetryLeft,
		// Token: 0x04000D3B RID: 3387
		AssetItem_LsmSerialNumber,
		// Token: 0x04000D3C RID: 3388
		TimeLine_VarID,
		// Token: 0x04000D3D RID: 3389
		TargetJobHistory_VarID,
		// Token: 0x04000D3E RID: 3390
		Asset_Owner,
		// Token: 0x04000D3F RID: 3391
		Asset_PrimaryType,
		// Token: 0x04000D40 RID: 3392
		AssetItem_AssetID,
		// Token: 0x04000D41 RID: 3393
		Asset_GangGuid,
		// Grid column names used by the IpdDataGridControl views
		ARCHIVEDELETIONS, ARCHIVENAME, ASSET_PRODUCTPARTSTATUS, AUDIO_TRACK, ArchiveDate, Archived, AssetItemDurationInoutLimit, AssetItemGroup,
		AssetItemHiLowRes, AssetItemLockingUser, AssetItemMSListIDListPos, AssetItemNameLsmIdCameraPref, AssetItemTransferStatus, AssetItemUser,
		AssetMayBeSuppressed, AssetStudy, AssetTodLimitIn, AssetTodLimitOut, AssetUser, BINTHUMBNAIL, BinReference, Bitrate,
		CLIPID, CLIP_CLIPNAME, CLIP_CLIPNAMEALT, CLIP_Duration, CLIP_Marked, CLIP_STATUS, CMD_DATE, COLUMN_ASSETITEM_DELETED,
		COLUMN_DURATION, COLUMN_LEVEL, COLUMN_LOGSHEET_USERID, COLUMN_MIXPROTOCOLNAME,
		COLUMN_PLAYLIST_USERID, COLUMN_START_DATE, COLUMN_TAPE, COLUMN_TARGETHISTORYJOB_USERID, COLUMN_TIMECODE,
		COLUMN_TIMEIN_XS, COLUMN_TIMELINE_USERID, COLUMN_TIMEOUT, COL_CREATE_TIMESTAMP, COL_CREATE_TIMESTAMP_2,
		COL_CREATION_USER, COL_DISTRIBUTOR, COL_DISTRIBUTOR_DEL_DATE, COL_DISTRIBUTOR_STATUS, COL_ID_CREATION_USER,
		COL_ID_UPDATE_USER, COL_TC_IN, COL_TC_IN_DATE, COL_TC_OUT, COL_TC_OUT_DATE,
		COL_UPDATE_TIMESTAMP, COL_UPDATE_TIMESTAMP_2, COL_UPDATE_USER, COMMENT, ClipGlobalStatus, ClipGlobalValidation,
		ClipSource, DATEMARKIN, DATEMARKOUT, DATEORIGIN, DATEORIGOUT, DATERECIN, DATERECOUT,
		DATEUSERIN, DATEUSEROUT, DETENCODING, DURATION, DateIn, DateIn2, DateIn3, DateIn4, DateIn5, DateLimitIn, DateLimitOut, DateOut, DateOut2, DateOut3,
		DateOut4, DateOut5, Description, Duration, END_TIME_DATE, EVT_WorkplanDate, EVT_WorkplanTime, ElementPortable,
		ElementTypeShortNoHier, FILEID, FILMMARK, FillAndKeyType, Group, HIRES_FILE_NAME, IID, ISLOWREXT, IdAssetItem, ImportKey, InterestLevel,
		IsExported, IsInShowcase, IsTrain, JOB_HISTORY_TYPE, KEYTHUMBNAILREF, KeyFill, KeywordValueCPP_BlackOut, KeywordValueContacts, KeywordValueHoldBack,
		KeywordValueSubPGM, Keywords, LDD, LEVEL, LIMIT_IN, LIMIT_OUT, LOCK_CONSOLIDATE, LOGGERPROFILE, LOGKEYWORDEXTENDED,
		LOGSHEETKEYWORDEXTENDED, LOG_CPUUSAGETEXT, LOG_METHODNAME,
		LOG_USERNAME, LS_LogDeviceTape_IsFTPSource, LastAccess, LevelShortNoHier, LimitDuration, LimitIn, LimitOut, LogGroup, LogUser,
		LogsheetNumber, Long_ACGoal, LsmId, MARKIN, MARKOUT, MARKSIN, MARKSOUT, MEDIAEXTTYPE, MEDIA_ARCHIVEDUR,
		MEDIA_BITRATE, MEDIA_FILETYPE, MEDIA_MODE,
		MEDIA_PRODUCTIONDESTNAME, MEDIA_PRODUCTIONDUR, MEDIA_PRODUCTIONEDITDECISIONID, MEDIA_PRODUCTIONPARTID,
		MEDIA_PRODUCTIONSOURCNAME, MODIFDATE, MagasinGroup, ModificationDate,
		ORIGTCIN, ORIGTCOUT, OWNGRPID, OnAir, PGROUP_START_DATE, PGROUP_START_TIME, PLAYED_STATUS,
		PlaylistGroup, PlaylistItemAudioChannel, PlaylistItemCreationClientName, PlaylistItemDuration,
		PlaylistItemKAlphaChannel, PlaylistItemLink,
		PlaylistItemScheduledDuration, PlaylistItemSequenceStatusIn, PlaylistItemSequenceStatusOut, PlaylistUser, PluginColor, PluginColorThumbnail,
		ProjectName, ProprioName, RECTCIN, RECTCOUT, REELID, REMAINING_TIME_CODE, REMAINING_TIME_DATE, SOBJ_Description,
		SOBJ_DescriptionAlt, SOURCE_MEDIA_PORT_ID, Short_KeywordValueAll, Short_KeywordValueMaterialSource,
		Short_KeywordValueMaterialType, Short_KeywordValueSubPGM, SuperMotion,
		TARGET_PORT_ID, TASK_APPLICATIONNAME, TASK_DESCRIPTION, TASK_HANDLECOUNT, TASK_MODIFYDATE,
		TASK_THREADCOUNT, TASK_WORKINGSETMEMORYTEXT, TCDuration, TCIn, TCIn2, TCIn3, TCIn4, TCIn5, TCOut, TCOut2, TCOut3, TCOut4, TCOut5,
		TC_IN, TC_OUT, THUMBNAILTCREF, ThumbnailSpecialColumn, TimelineGroup, TimelineUser, TransferEngines, USERTCIN, USERTCOUT, Unknown, UserFirstName,
		UserLastName, VERSION, VideoFormat, VideoSubType, XFILE_BACKUP_SIZE, XFILE_BACKUP_STATUS,
		XTFileStatus,
		AssetItemName = AssetItem_Name, AssetItemType = AssetItem_Type, AssetLimitIn = Asset_LimitIn, AssetLimitOut = Asset_LimitOut, AssetProtectedStatus = Asset_ProtectedStatus, LOGKEYWORD = Log_Keyword, LOGSHEETKEYWORD = Logsheet_Keyword, OWNER = Asset_Owner, TARGET_JOB_HISTORY_STATUS = TargetJobHistory_Status, THUMBNAIL = Thumbnail,
		PlaylistItemNumber = Playlist_DisplayLsmPlaylistNum, PlaylistItemName = Playlist_Name, PlaylistItemCreationDate = Playlist_CreationDate, ClipHouseNumber = Playlist_Ganged, PlaylistItemKeysDescription = Playlist_FillAndKeyType, PlaylistItemFlagMode = PlaylistItem_Mode, PlaylistItemOwner = Playlist_Owner,
		COLUMN_NAME = TimeLine_Name, COLUMN_ID = TimeLine_LsmTimeLineNum, COLUMN_AUDIO_CONFIGURATION = TimeLine_AudioConfiguration, COLUMN_TIMECODE_IRQ = TimeLine_Duration, COLUMN_CREATION = TimeLine_CreationDate, COLUMN_TIMEIN = TimeLine_InitialTC, COLUMN_USER = TimeLine_Owner, COLUMN_PLATDESC = TimeLine_Description,
		TARGET_ITEM_TYPE = TargetJobHistory_ElementType, TARGET_ITEM_ID = TargetJobHistory_ElementName, TARGET_JOB_HISTORY_TRANSFER_TYPE = TargetJobHistory_TransfertType, ERROR_CODE = TargetJobHistory_ErrorMsg, MESSAGE_TO_TRANSLATE = TargetJobHistory_ErrorMsgDesc, START_DATE = TargetJobHistory_StartTime, END_DATE = TargetJobHistory_EndTime, NEW_TARGET_MEDIAID = TargetJobHistory_DestinationLsmID, XFILE_BACKUP_TYPE = TargetJobHistory_TargetType, TARGET_SOURCE_TYPE = TargetJobHistory_SourceType, SOURCE_MEDIA_ID = TargetJobHistory_SourceLsmID,
		MEDIA_TITLE = MediaItem_Name, MEDIA_PRODUCTIONPARTSIZE = MediaItem_FileSize, MEDIA_METADATA_STATUS = MediaItem_MetadataSource, MEDIA_IMPORT_STATUS = MediaItem_ImportStatus, MEDIA_MATERIAL_ERROR_MESSAGE = MediaItem_ErrorMessage, MEDIA_PRODUCTIONIN = MediaItem_LTCLimitIn, MEDIA_PRODUCTIONOUT = MediaItem_LTCLimitOut, MEDIA_MATERIAL_MESSAGE = MediaItem_UpdateStatus, VIDEO_CODEC = MediaItem_VideoCompressionType,
		// the grid's names of columns the catalogue holds under its own
		NAME = Asset_Name, TCIN = Asset_TCIn, DATEIN = Asset_TCInDate, TCOUT = Asset_TCOut, DATEOUT = Asset_TCOutDate, TCDUR = Asset_TCDuration, LIMITIN = Asset_LimitIn, DATELIMITIN = Asset_LimitInDate, LIMITOUT = Asset_LimitOut, DATELIMITOUT = Asset_LimitOutDate, LIMITDUR = Asset_LimitDuration, INTEREST = Asset_InterestLevel, VIRTDISPLAYLSMKEY = Asset_DisplayLsmKey, TAPE = Asset_TapeID, ONLINESTORAGE = Asset_Storage, ONLINESTATUS = Asset_Status, MSPARENTS = Asset_Ganged, CameraPref = AssetItem_CameraPref, DisplayLsmKey = AssetItem_DisplayLsmKey, Status = AssetItem_Status, Protection = AssetItem_ProtectedStatus, Codec = AssetItem_VideoCompressionType, Compression = AssetItem_VideoCompressionRate, Resolution = AssetItem_VideoFormat, AudioFormat = AssetItem_AudioType, AudioSampleRate = AssetItem_AudioFrequency,
		COL_THUMBNAIL = Log_Thumbnail, COL_TIMECODE = Log_TimeCode, COL_DATETIME = Log_Date, COL_COMMENT = Log_Description, COL_ATTENTION = Log_InterestLevel, COL_HIGHLIGHT = Log_Color, COL_NB_REFERENCED_ASSET = Log_AssociatedClips, LogsheetTitle = Logsheet_Name, LogsheetCreationDate = Logsheet_Date, LOG_DATE_TIME = TestLog_Date, LOG_LEVEL = TestLog_Level, LOG_APPLICATIONNAME = TestLog_Type, LOG_EXECUTABLENAME = TestLog_Application, LOG_COMPUTERNAME = TestLog_Machine, LOG_TEXT = TestLog_Text
	}
}
