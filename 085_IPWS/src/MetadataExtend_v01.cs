/*
 * Maps a stored Profile onto web-service metadata objects. The summary overload copies ID, name,
 * description and creation date. The details overload copies the same fields, then appends one
 * user field per profile entry and adds combo values for combo fields. Both overloads log any
 * exception under m_LogType and return normally, so a failure can leave the target, including its
 * UserFields list, partly filled.
 */
using System;
using System.Collections.Generic;
using IPWSInterface.Metadata;
using IpdDataObject;
using RenlaNix;
namespace IPWS
{
    public static class MetadataExtend_V01
    {
        private static int m_LogType = 166;
        public static void LoadFromProfile(this wsMetadataProfile_V01 _wsMetadataProfile_V01, IpdDataObject.Profile _Profile)
        {
            try
            {
                if (_Profile != null)
                {
                    if (!_Profile.Guid.IsNull) { _wsMetadataProfile_V01.ID = _Profile.Guid.Value; }
                    if (!_Profile.Name.IsNull) { _wsMetadataProfile_V01.Name = _Profile.Name.Value; }
                    if (!_Profile.Description.IsNull) { _wsMetadataProfile_V01.Description = _Profile.Description.Value; }
                    if (!_Profile.CreationDate.IsNull) { _wsMetadataProfile_V01.CreationDate = _Profile.CreationDate.Value; }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// A null _Profile leaves the target unchanged, and null scalar fields keep whatever value
        /// the target already holds.
        /// </summary>
        public static void LoadFromProfile(this wsMetadataProfileDetails_V01 _wsMetadataProfileDetails_V01, IpdDataObject.Profile _Profile)
        {
            try
            {
                if (_Profile != null)
                {
                    if (!_Profile.Guid.IsNull) { _wsMetadataProfileDetails_V01.ID = _Profile.Guid.Value; }
                    if (!_Profile.Name.IsNull) { _wsMetadataProfileDetails_V01.Name = _Profile.Name.Value; }
                    if (!_Profile.Description.IsNull) { _wsMetadataProfileDetails_V01.Description = _Profile.Description.Value; }
                    if (!_Profile.CreationDate.IsNull) { _wsMetadataProfileDetails_V01.CreationDate = _Profile.CreationDate.Value; }
                    // User Fields
                    if (_Profile.ProfileUFs != null && _Profile.ProfileUFs.Count > 0)
                    {
                        // UserFields is created only when the profile has at least one entry, and
                        // an existing list is appended to rather than replaced. A profile without
                        // entries may leave it null.
                        if (_wsMetadataProfileDetails_V01.UserFields == null)
                            _wsMetadataProfileDetails_V01.UserFields = new List<wsMetadataUserField_V01>();
                        wsMetadataUserField_V01 _wsMetadataUserField_V01 = null;
                        for (int i = 0; i < _Profile.ProfileUFs.Count; i++) // all ProfileUFs in the profile
                        {
                            // Entries whose UFProfileDefinition is null add nothing, so UserFields
                            // can get fewer items than ProfileUFs; for example, three entries with
                            // one missing definition give two user fields.
                            if (_Profile.ProfileUFs[i].UFProfileDefinition != null)
                            {
                                _wsMetadataUserField_V01 = new wsMetadataUserField_V01();
                                if (!_Profile.ProfileUFs[i].UFProfileDefinition.FieldName.IsNull) { _wsMetadataUserField_V01.Header = _Profile.ProfileUFs[i].UFProfileDefinition.FieldName.Value; }
                                if (!_Profile.ProfileUFs[i].UFProfileDefinition.Description.IsNull) { _wsMetadataUserField_V01.Description = _Profile.ProfileUFs[i].UFProfileDefinition.Description.Value; }
                                if (!_Profile.ProfileUFs[i].UFProfileDefinition.CreationDate.IsNull) { _wsMetadataUserField_V01.CreationDate = _Profile.ProfileUFs[i].UFProfileDefinition.CreationDate.Value; }
                                if (!_Profile.ProfileUFs[i].UFProfileDefinition.FieldType.IsNull) { _wsMetadataUserField_V01.Type = MetadataCorrespondence.GetCorrespondenceUserFieldType(_Profile.ProfileUFs[i].UFProfileDefinition.FieldType.Value); }
                                // The Type test reads the value just mapped from FieldType. When
                                // FieldType is null, Type keeps the new object's default, and the
                                // combo branch depends on that default.
                                if (_wsMetadataUserField_V01.Type == wsMetadataUserFieldType_V01.Combo && _Profile.ProfileUFs[i].UFComboFieldValueList != null && _Profile.ProfileUFs[i].UFComboFieldValueList.Count > 0)
                                {
                                    _wsMetadataUserField_V01.ComboValues = new List<string>();
                                    for (int j = 0; j < _Profile.ProfileUFs[i].UFComboFieldValueList.Count; j++)
                                    {
                                        // Each combo value is cast to string and kept in list
                                        // order; an empty combo list leaves ComboValues unset.
                                        _wsMetadataUserField_V01.ComboValues.Add((string)_Profile.ProfileUFs[i].UFComboFieldValueList[j].Value);
                                    }
                                }
                                // The field is added only after its combo values are filled, so
                                // each added entry is complete unless an exception intervenes.
                                _wsMetadataProfileDetails_V01.UserFields.Add(_wsMetadataUserField_V01);
                            }
                        }
                    }
                }
            }      
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
