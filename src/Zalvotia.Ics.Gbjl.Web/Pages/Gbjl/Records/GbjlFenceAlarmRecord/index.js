(function () {
    var table = document.getElementById('GbjlFenceAlarmRecordTable');
    var list = abp.table(table, {
        url: '/api/app/gbjl-fence-alarm-record/all-list',
        columns: [
            'memberName',
            'pointName',
            'alarmTime',
            'lng',
            'lat'
        ]
    });
})();
